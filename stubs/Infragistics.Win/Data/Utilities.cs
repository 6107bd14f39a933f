// Stand-in for a part of the suite's Infragistics.Win namespace (DefaultableBoolean, the Utilities helpers and the
// property page grid), which can't be had here; written only from how this project's code calls it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// Default must stay 0 (uninitialised fields are compared with it) and True 1 (tested as a byte).
	public enum DefaultableBoolean
	{
		Default = 0, True = 1, False = 2
	}

	public static class Utilities
	{
		// The T of a Nullable<T>, else type itself.
		public static Type GetUnderlyingType(Type type)
		{
			Type underlying = type == null ? null : Nullable.GetUnderlyingType(type);
			return underlying ?? type;
		}

		public static bool IsNumericType(Type type)
		{
			type = GetUnderlyingType(type);
			if (type == null || type.IsEnum)
				return false;
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Byte:
				case TypeCode.SByte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}
	}

	// A property grid for a component's property pages; the component is only kept.
	public class UltraPropPagePropertyGrid : PropertyGrid
	{
		private readonly IComponent component;

		public UltraPropPagePropertyGrid(IComponent component)
		{
			this.component = component;
		}
	}
}
