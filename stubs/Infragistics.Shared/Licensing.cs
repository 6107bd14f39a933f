// Stand-in for the licensing part of the suite's Infragistics.Shared assembly, which can't be had here;
// written only from how this project's code calls it. No licence can be had: the provider always refuses.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>The licence a licensed component holds.</summary>
	public class UltraLicense : License
	{
		private readonly string key;
		public UltraLicense(string key) { this.key = key; }
		public override string LicenseKey { get { return this.key; } }
		public override void Dispose() { }
	}

	/// <summary>Names the product a component's licence is for.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		private readonly string productName;
		public UltraLicenseAttribute(string productName) { this.productName = productName; }
		public string ProductName { get { return this.productName; } }
	}

	/// <summary>Implemented by components that hold an <see cref="UltraLicense"/>.</summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>The licence provider. No licence can be had here, so it always refuses:
	/// <see cref="GetLicense"/> returns null, or throws when exceptions are allowed.</summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		public UltraLicenseProvider() { }

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance, "No licence is available for " + (type == null ? "this component" : type.FullName) + ".");
			return null;
		}
	}
}
