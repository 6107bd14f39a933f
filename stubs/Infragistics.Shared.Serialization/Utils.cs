// Stand-in for the serialization helpers of the suite's Infragistics.Shared assembly, which can't be had here;
// written only from how this project's code calls them.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>Writes and reads back property values in a <see cref="SerializationInfo"/>.</summary>
	public static class Utils
	{
		public static void SerializeProperty(SerializationInfo info, string name, object value)
		{
			info.AddValue(name, value);
		}

		/// <summary>The entry's value as <paramref name="type"/>, or <paramref name="defaultValue"/> when it can't be read as one.</summary>
		public static object DeserializeProperty(SerializationEntry entry, Type type, object defaultValue)
		{
			object value = entry.Value;
			if (value == null)
				return defaultValue;
			if (type.IsInstanceOfType(value))
				return value;
			try
			{
				if (type.IsEnum)
					return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if (value is string && converter.CanConvertFrom(typeof(string)))
					return converter.ConvertFromInvariantString((string)value);
				return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}
	}
}
