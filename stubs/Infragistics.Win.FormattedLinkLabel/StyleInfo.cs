// Stand-in for a part of the suite's Infragistics.Win.FormattedLinkLabel namespace, which can't be had here;
// written only from how this project's code calls it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Infragistics.Win.FormattedLinkLabel
{
	// A CSS-like style ("name: value; ..."). The font, colours, size and float are exposed as properties;
	// anything else is kept as written. ToString() writes the style back, keeping the text of unchanged entries.
	public class StyleInfo
	{
		private static readonly string[] KnownNames =
		{
			"font-family", "font-size", "font-weight", "font-style", "text-decoration",
			"color", "background-color", "width", "height", "float"
		};

		private readonly Appearance appearance = new Appearance();
		private readonly List<string> order = new List<string>();
		private readonly Dictionary<string, string> written = new Dictionary<string, string>();
		private readonly Dictionary<string, string> parsedAs = new Dictionary<string, string>();
		private DimensionInfo? fontSize;
		private DimensionInfo width;
		private DimensionInfo height;
		private FloatType floatType;

		public StyleInfo()
		{
		}

		public StyleInfo(string style)
		{
			if (style == null)
				return;

			foreach (string entry in style.Split(';'))
			{
				int colon = entry.IndexOf(':');
				if (colon < 0)
					continue;

				string name = entry.Substring(0, colon).Trim().ToLowerInvariant();
				string value = entry.Substring(colon + 1).Trim();
				if (name.Length == 0)
					continue;

				if (!this.order.Contains(name))
					this.order.Add(name);
				this.written[name] = value;
				if (this.Apply(name, value))
					this.parsedAs[name] = null;
				else
					this.parsedAs.Remove(name);
			}

			// What each understood entry reads as now; it is written back as it was while it still reads so.
			foreach (string name in new List<string>(this.parsedAs.Keys))
				this.parsedAs[name] = this.Format(name);
		}

		public Appearance Appearance
		{
			get { return this.appearance; }
		}

		public DimensionInfo? FontSize
		{
			get { return this.fontSize; }
			set { this.fontSize = value; }
		}

		public DimensionInfo Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		public DimensionInfo Height
		{
			get { return this.height; }
			set { this.height = value; }
		}

		public FloatType FloatType
		{
			get { return this.floatType; }
			set { this.floatType = value; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string name in this.order)
				this.Write(sb, name);
			foreach (string name in KnownNames)
			{
				if (!this.order.Contains(name))
					this.Write(sb, name);
			}
			return sb.ToString();
		}

		private void Write(StringBuilder sb, string name)
		{
			string value;
			if (Array.IndexOf(KnownNames, name) < 0)
			{
				value = this.written[name];
			}
			else
			{
				value = this.Format(name);
				string parsed;
				bool unchanged = this.parsedAs.TryGetValue(name, out parsed) ? value == parsed : value == null;
				if (unchanged && this.written.ContainsKey(name))
					value = this.written[name];
			}

			if (string.IsNullOrEmpty(value))
				return;
			if (sb.Length > 0)
				sb.Append(' ');
			sb.Append(name).Append(':').Append(value).Append(';');
		}

		// Takes a known entry into the properties; false if it is unknown or not understood.
		private bool Apply(string name, string value)
		{
			string lower = value.ToLowerInvariant();
			FontData font = this.appearance.FontData;
			Color color;
			DimensionInfo dimension;

			switch (name)
			{
				case "font-family":
					font.Name = value.Trim('"', '\'');
					break;
				case "font-size":
					if (!DimensionInfo.TryParse(value, out dimension))
						return false;
					this.fontSize = dimension;
					break;
				case "font-weight":
					int weight;
					if (lower == "bold" || lower == "bolder")
						font.Bold = DefaultableBoolean.True;
					else if (lower == "normal" || lower == "lighter")
						font.Bold = DefaultableBoolean.False;
					else if (int.TryParse(lower, NumberStyles.Integer, CultureInfo.InvariantCulture, out weight))
						font.Bold = weight >= 600 ? DefaultableBoolean.True : DefaultableBoolean.False;
					else
						return false;
					break;
				case "font-style":
					if (lower == "italic" || lower == "oblique")
						font.Italic = DefaultableBoolean.True;
					else if (lower == "normal")
						font.Italic = DefaultableBoolean.False;
					else
						return false;
					break;
				case "text-decoration":
					if (lower == "none")
					{
						font.Underline = DefaultableBoolean.False;
						font.Strikeout = DefaultableBoolean.False;
						break;
					}
					foreach (string token in lower.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (token != "underline" && token != "line-through")
							return false;
					}
					font.Underline = lower.Contains("underline") ? DefaultableBoolean.True : DefaultableBoolean.False;
					font.Strikeout = lower.Contains("line-through") ? DefaultableBoolean.True : DefaultableBoolean.False;
					break;
				case "color":
					if (!TryParseColor(value, out color))
						return false;
					this.appearance.ForeColor = color;
					break;
				case "background-color":
					if (!TryParseColor(value, out color))
						return false;
					this.appearance.BackColor = color;
					break;
				case "width":
					if (!DimensionInfo.TryParse(value, out dimension))
						return false;
					this.width = dimension;
					break;
				case "height":
					if (!DimensionInfo.TryParse(value, out dimension))
						return false;
					this.height = dimension;
					break;
				case "float":
					if (lower == "left")
						this.floatType = FloatType.Left;
					else if (lower == "right")
						this.floatType = FloatType.Right;
					else if (lower == "none")
						this.floatType = FloatType.None;
					else
						return false;
					break;
				default:
					return false;
			}
			return true;
		}

		// The current value of a known entry as style text, or null when it is not set.
		private string Format(string name)
		{
			FontData font = this.appearance.FontData;
			switch (name)
			{
				case "font-family":
					return string.IsNullOrEmpty(font.Name) ? null : font.Name;
				case "font-size":
					return this.fontSize.HasValue ? this.fontSize.Value.ToString() : null;
				case "font-weight":
					return FormatBoolean(font.Bold, "bold", "normal");
				case "font-style":
					return FormatBoolean(font.Italic, "italic", "normal");
				case "text-decoration":
					if (font.Underline == DefaultableBoolean.True && font.Strikeout == DefaultableBoolean.True)
						return "underline line-through";
					if (font.Underline == DefaultableBoolean.True)
						return "underline";
					if (font.Strikeout == DefaultableBoolean.True)
						return "line-through";
					if (font.Underline == DefaultableBoolean.False || font.Strikeout == DefaultableBoolean.False)
						return "none";
					return null;
				case "color":
					return FormatColor(this.appearance.ForeColor);
				case "background-color":
					return FormatColor(this.appearance.BackColor);
				case "width":
					return this.width.ToString().Length == 0 ? null : this.width.ToString();
				case "height":
					return this.height.ToString().Length == 0 ? null : this.height.ToString();
				case "float":
					if (this.floatType == FloatType.Left)
						return "left";
					if (this.floatType == FloatType.Right)
						return "right";
					return null;
			}
			return null;
		}

		private static string FormatBoolean(DefaultableBoolean value, string trueText, string falseText)
		{
			if (value == DefaultableBoolean.True)
				return trueText;
			if (value == DefaultableBoolean.False)
				return falseText;
			return null;
		}

		private static string FormatColor(Color color)
		{
			if (color.IsEmpty)
				return null;
			if (color.IsNamedColor)
				return color.Name;
			if (color.A == 255)
				return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
			return new ColorConverter().ConvertToString(null, CultureInfo.InvariantCulture, color);
		}

		private static bool TryParseColor(string text, out Color color)
		{
			color = Color.Empty;
			try
			{
				Match rgb = Regex.Match(text, @"^rgb\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)$", RegexOptions.IgnoreCase);
				if (rgb.Success)
					color = Color.FromArgb(int.Parse(rgb.Groups[1].Value, CultureInfo.InvariantCulture),
						int.Parse(rgb.Groups[2].Value, CultureInfo.InvariantCulture), int.Parse(rgb.Groups[3].Value, CultureInfo.InvariantCulture));
				else if (text.StartsWith("#"))
					color = ColorTranslator.FromHtml(text);
				else
					color = (Color)new ColorConverter().ConvertFromString(null, CultureInfo.InvariantCulture, text);
				return !color.IsEmpty;
			}
			catch (Exception)
			{
				return false;
			}
		}

		// A length: a number with an optional unit and sign ("12pt", "100px", "+2"), or "auto".
		// The default value is unset and writes as an empty string.
		[TypeConverter(typeof(DimensionInfoConverter))]
		public struct DimensionInfo
		{
			private static readonly Regex Pattern = new Regex(@"^([+-]?)(\d+(?:\.\d*)?|\.\d+)\s*([a-zA-Z%]*)$");
			private readonly string text;

			private DimensionInfo(string text)
			{
				this.text = text;
			}

			public static DimensionInfo Auto
			{
				get { return new DimensionInfo("auto"); }
			}

			public static DimensionInfo Parse(string text)
			{
				DimensionInfo result;
				if (!TryParse(text, out result))
					throw new FormatException("'" + text + "' is not a valid dimension.");
				return result;
			}

			internal static bool TryParse(string text, out DimensionInfo result)
			{
				result = new DimensionInfo();
				if (text == null)
					return false;

				string trimmed = text.Trim();
				if (string.Equals(trimmed, "auto", StringComparison.OrdinalIgnoreCase))
				{
					result = Auto;
					return true;
				}

				Match match = Pattern.Match(trimmed);
				if (!match.Success)
					return false;

				float number = float.Parse(match.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
				result = new DimensionInfo(match.Groups[1].Value + number.ToString(CultureInfo.InvariantCulture) + match.Groups[3].Value.ToLowerInvariant());
				return true;
			}

			public override string ToString()
			{
				return this.text ?? string.Empty;
			}
		}

		// Lets a PropertyGrid edit a DimensionInfo as text.
		private class DimensionInfoConverter : TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				string text = value as string;
				if (text == null)
					return base.ConvertFrom(context, culture, value);
				return text.Trim().Length == 0 ? new DimensionInfo() : DimensionInfo.Parse(text);
			}
		}
	}
}
