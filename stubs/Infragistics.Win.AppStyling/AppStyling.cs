// Stand-in for a part of the suite's Infragistics.Win.AppStyling namespace, which can't be had here;
// written only from how this project's code calls it. No style library is ever loaded: every role answers
// "no style", and resolution uses the control's own settings.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
	// The link between a component and the app styles. Its property cache round-trips.
	public abstract class ComponentRole
	{
		private static readonly ResolutionOrderInfo controlOnlyOrder = new ResolutionOrderInfo(false, true, false);

		private readonly object component;
		private readonly string name;
		private object[] cachedValues;
		private bool[] cached;
		private int propertiesCacheCount;
		private string styleLibraryName = string.Empty;
		private string styleSetName = string.Empty;
		private bool enabled = true;

		protected ComponentRole(object component, string name)
		{
			this.component = component;
			this.name = name;
		}

		public object Component
		{
			get { return this.component; }
		}

		public string Name
		{
			get { return this.name; }
		}

		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set { this.styleLibraryName = value; }
		}

		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.styleSetName = value; }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		public ResolutionOrder ResolutionOrder
		{
			get { return ResolutionOrder.Default; }
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return DefaultableBoolean.Default; }
		}

		public int PropertiesCacheCount
		{
			get { return this.propertiesCacheCount; }
			protected set
			{
				this.propertiesCacheCount = value;
				this.ClearCachedPropertyValues();
			}
		}

		protected virtual string[] GetRoleNames()
		{
			return null;
		}

		protected virtual void OnStyleChanged()
		{
		}

		protected virtual ISynchronizeInvoke SynchronizingObject
		{
			get { return null; }
		}

		// No style: no role.
		public UIRole GetRole(int roleIndex)
		{
			return null;
		}

		public bool HasProperty(string propertyName)
		{
			return false;
		}

		public object GetProperty(string propertyName)
		{
			return null;
		}

		public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole role)
		{
			return ComponentRole.controlOnlyOrder;
		}

		public bool GetCachedProperty(int index, out object value)
		{
			if (this.cached != null && index >= 0 && index < this.cached.Length && this.cached[index])
			{
				value = this.cachedValues[index];
				return true;
			}
			value = null;
			return false;
		}

		// Stores and returns the style value (in the control value's type), else the control value, or the resolve
		// value when the control value is the default one.
		public object CachePropertyValue(object styleValue, object controlValue, object defaultValue, object resolveValue, int index)
		{
			bool converted = false;
			object value = styleValue != null ? ComponentRole.ConvertTo(styleValue, controlValue, out converted) : null;
			if (!converted)
				value = object.Equals(controlValue, defaultValue) ? resolveValue : controlValue;

			if (index >= 0)
			{
				if (this.cached == null || index >= this.cached.Length)
				{
					int size = Math.Max(index + 1, this.propertiesCacheCount);
					Array.Resize(ref this.cached, size);
					Array.Resize(ref this.cachedValues, size);
				}
				this.cached[index] = true;
				this.cachedValues[index] = value;
			}
			return value;
		}

		public void ClearCachedPropertyValues()
		{
			this.cached = null;
			this.cachedValues = null;
		}

		private static object ConvertTo(object value, object like, out bool converted)
		{
			converted = true;
			if (like == null || like.GetType().IsInstanceOfType(value))
				return value;
			Type type = like.GetType();
			try
			{
				if (type.IsEnum)
					return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
				return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is ArgumentException || ex is OverflowException)
			{
				converted = false;
				return null;
			}
		}
	}

	public class UIRole
	{
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
		}

		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState roleState)
		{
		}
	}

	public class ResolutionOrderInfo
	{
		private readonly bool useStyleBefore;
		private readonly bool useControlInfo;
		private readonly bool useStyleAfter;

		internal ResolutionOrderInfo(bool useStyleBefore, bool useControlInfo, bool useStyleAfter)
		{
			this.useStyleBefore = useStyleBefore;
			this.useControlInfo = useControlInfo;
			this.useStyleAfter = useStyleAfter;
		}

		public bool UseStyleBefore
		{
			get { return this.useStyleBefore; }
		}

		public bool UseControlInfo
		{
			get { return this.useControlInfo; }
		}

		public bool UseStyleAfter
		{
			get { return this.useStyleAfter; }
		}
	}

	public enum ResolutionOrder
	{
		Default
	}

	[Flags]
	public enum RoleState
	{
		Normal = 0x1, HotTracked = 0x2, Pressed = 0x4, Selected = 0x8, PressedSelected = 0x10, SupportsImageArea = 0x20
	}

	public interface ISupportAppStyling
	{
		ComponentRole ComponentRole { get; }
	}

	public static class StyleUtilities
	{
		// The control value, unless it is the default; then the resolve value.
		public static object CalculateResolvedValue(ResolutionOrder resolutionOrder, object styleValue, object controlValue, object defaultValue, object resolveValue)
		{
			return object.Equals(controlValue, defaultValue) ? resolveValue : controlValue;
		}

		// Passes the settings on to the suite's controls among the children (and their children when recursive).
		public static void SynchronizeComponentRoleSettingsOnChildren(Control control, bool useAppStyling, string styleSetName, bool recursive, string styleLibraryName)
		{
			foreach (Control child in control.Controls)
			{
				UltraControlBase ultraControl = child as UltraControlBase;
				if (ultraControl != null)
				{
					ultraControl.UseAppStyling = useAppStyling;
					ultraControl.StyleSetName = styleSetName;
					ultraControl.StyleLibraryName = styleLibraryName;
				}
				if (recursive)
					StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(child, useAppStyling, styleSetName, true, styleLibraryName);
			}
		}
	}

	public static class StyleManager
	{
		// Style libraries aren't read.
		public static void Load(Stream stream, bool fireNotifications, string styleLibraryName)
		{
		}
	}
}
