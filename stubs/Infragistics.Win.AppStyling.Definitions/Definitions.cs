// Stand-in for a part of the suite's Infragistics.Win.AppStyling.Definitions namespace, which can't be had here;
// written only from how this project's code calls it.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
	public class AppStyleProperty
	{
		private readonly string name;
		private readonly Type propertyType;
		private readonly AppStylePropertyConverter converter;
		private object defaultValue;
		private ValueConstraint constraint;
		private string description;

		public AppStyleProperty(string name, Type propertyType, AppStylePropertyConverter converter)
		{
			this.name = name;
			this.propertyType = propertyType;
			this.converter = converter;
		}

		public string Name
		{
			get { return this.name; }
		}

		public Type PropertyType
		{
			get { return this.propertyType; }
		}

		public AppStylePropertyConverter Converter
		{
			get { return this.converter; }
		}

		public object DefaultValue
		{
			get { return this.defaultValue; }
			set { this.defaultValue = value; }
		}

		public ValueConstraint Constraint
		{
			get { return this.constraint; }
			set { this.constraint = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}
	}

	public class AppStylePropertyConverter
	{
	}

	public class ValueConstraint
	{
	}

	public class UIRoleDefinition
	{
		private readonly string name;
		private readonly string baseRoleName;
		private readonly RoleState states;
		private readonly SupportedRoleProperties supportedProperties;

		public UIRoleDefinition(string name, string baseRoleName, RoleState states, SupportedRoleProperties supportedProperties)
		{
			this.name = name;
			this.baseRoleName = baseRoleName;
			this.states = states;
			this.supportedProperties = supportedProperties;
		}

		public string Name
		{
			get { return this.name; }
		}

		public string BaseRoleName
		{
			get { return this.baseRoleName; }
		}

		public RoleState States
		{
			get { return this.states; }
		}

		public SupportedRoleProperties SupportedProperties
		{
			get { return this.supportedProperties; }
		}
	}

	public enum SupportedRoleProperties
	{
		Default, Style, Image
	}
}
