// Stand-in for the appearance part of the suite's Infragistics.Win namespace, which can't be had here;
// written only from how this project's code calls it. Appearances hold their values and know which are set
// (Color.Empty, null and the enums' Default mean "not set"); they clone deeply, compare by value, merge their set
// values into an AppearanceData, tell about changes through SubObjectPropChanged and survive a SoapFormatter round trip.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	[Flags]
	public enum AppearancePropFlags
	{
		None = 0,
		BackColor = 0x1,
		BackColor2 = 0x2,
		BackColorAlpha = 0x4,
		BackGradientStyle = 0x8,
		BackGradientAlignment = 0x10,
		BackHatchStyle = 0x20,
		BorderColor = 0x40,
		BorderAlpha = 0x80,
		ForeColor = 0x100,
		ForeColorDisabled = 0x200,
		Image = 0x400,
		ImageHAlign = 0x800,
		ImageVAlign = 0x1000,
		ImageBackground = 0x2000,
		ImageBackgroundStyle = 0x4000,
		ImageBackgroundStretchMargins = 0x8000,
		TextHAlign = 0x10000,
		TextVAlign = 0x20000,
		TextTrimming = 0x40000,
		ThemedElementAlpha = 0x80000,
		FontName = 0x100000,
		FontSizeInPoints = 0x200000,
		FontBold = 0x400000,
		FontItalic = 0x800000,
		FontUnderline = 0x1000000,
		FontStrikeout = 0x2000000,
		FontData = FontName | FontSizeInPoints | FontBold | FontItalic | FontUnderline | FontStrikeout,
		AllRender = 0x3FFFFFF,
		AllRendering = AllRender,
	}

	public enum HAlign
	{
		Default, Left, Center
	}

	public enum VAlign
	{
		Default, Middle
	}

	public enum GradientStyle
	{
		Default, Vertical, GlassBottom20
	}

	public enum GradientAlignment
	{
		Default, Form
	}

	public enum BackHatchStyle
	{
		Default, LargeCheckerBoard
	}

	public enum ImageBackgroundStyle
	{
		Default, Stretched
	}

	public enum Alpha
	{
		Default, Opaque, Transparent, UseAlphaLevel
	}

	public enum TextTrimming
	{
		Default, Word, EllipsisCharacter
	}

	[Serializable]
	public class ImageBackgroundStretchMargins
	{
		private readonly int left;
		private readonly int top;
		private readonly int right;
		private readonly int bottom;

		public ImageBackgroundStretchMargins(int left, int top, int right, int bottom)
		{
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
		}

		public int Left { get { return this.left; } }
		public int Top { get { return this.top; } }
		public int Right { get { return this.right; } }
		public int Bottom { get { return this.bottom; } }

		public override bool Equals(object obj)
		{
			ImageBackgroundStretchMargins other = obj as ImageBackgroundStretchMargins;
			return other != null && other.left == this.left && other.top == this.top && other.right == this.right && other.bottom == this.bottom;
		}

		public override int GetHashCode()
		{
			return this.left ^ (this.top << 8) ^ (this.right << 16) ^ (this.bottom << 24);
		}
	}

	// The font part of an appearance; a property is set when it isn't null, 0 or Default.
	[Serializable]
	public class FontData : SubObjectBase
	{
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold;
		private DefaultableBoolean italic;
		private DefaultableBoolean underline;
		private DefaultableBoolean strikeout;

		public string Name
		{
			get { return this.name; }
			set
			{
				if (value == string.Empty)
					value = null;
				if (this.name == value)
					return;
				this.name = value;
				this.NotifyPropChange(AppearancePropFlags.FontName);
			}
		}

		public float SizeInPoints
		{
			get { return this.sizeInPoints; }
			set
			{
				if (this.sizeInPoints == value)
					return;
				this.sizeInPoints = value;
				this.NotifyPropChange(AppearancePropFlags.FontSizeInPoints);
			}
		}

		public DefaultableBoolean Bold
		{
			get { return this.bold; }
			set { this.SetBoolean(ref this.bold, value, AppearancePropFlags.FontBold); }
		}

		public DefaultableBoolean Italic
		{
			get { return this.italic; }
			set { this.SetBoolean(ref this.italic, value, AppearancePropFlags.FontItalic); }
		}

		public DefaultableBoolean Underline
		{
			get { return this.underline; }
			set { this.SetBoolean(ref this.underline, value, AppearancePropFlags.FontUnderline); }
		}

		public DefaultableBoolean Strikeout
		{
			get { return this.strikeout; }
			set { this.SetBoolean(ref this.strikeout, value, AppearancePropFlags.FontStrikeout); }
		}

		public string BoldAsString
		{
			get { return this.bold.ToString(); }
			set { this.Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		public string UnderlineAsString
		{
			get { return this.underline.ToString(); }
			set { this.Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		public AppearancePropFlags NonDefaultSettings
		{
			get
			{
				AppearancePropFlags flags = AppearancePropFlags.None;
				if (this.name != null)
					flags |= AppearancePropFlags.FontName;
				if (this.sizeInPoints != 0f)
					flags |= AppearancePropFlags.FontSizeInPoints;
				if (this.bold != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontBold;
				if (this.italic != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontItalic;
				if (this.underline != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontUnderline;
				if (this.strikeout != DefaultableBoolean.Default)
					flags |= AppearancePropFlags.FontStrikeout;
				return flags;
			}
		}

		public void ResetName() { this.Name = null; }
		public void ResetSizeInPoints() { this.SizeInPoints = 0f; }
		public void ResetBold() { this.Bold = DefaultableBoolean.Default; }
		public void ResetItalic() { this.Italic = DefaultableBoolean.Default; }
		public void ResetStrikeout() { this.Strikeout = DefaultableBoolean.Default; }

		public override void Reset()
		{
			if (this.NonDefaultSettings == AppearancePropFlags.None)
				return;
			this.CopyFrom(null);
			this.NotifyPropChange(AppearancePropFlags.FontData);
		}

		public override bool ShouldSerialize()
		{
			return this.NonDefaultSettings != AppearancePropFlags.None;
		}

		internal FontData Clone()
		{
			FontData clone = new FontData();
			clone.CopyFrom(this);
			return clone;
		}

		internal void CopyFrom(FontData source)
		{
			this.name = source != null ? source.name : null;
			this.sizeInPoints = source != null ? source.sizeInPoints : 0f;
			this.bold = source != null ? source.bold : DefaultableBoolean.Default;
			this.italic = source != null ? source.italic : DefaultableBoolean.Default;
			this.underline = source != null ? source.underline : DefaultableBoolean.Default;
			this.strikeout = source != null ? source.strikeout : DefaultableBoolean.Default;
		}

		internal static bool ValueEquals(FontData a, FontData b)
		{
			AppearancePropFlags setA = a != null ? a.NonDefaultSettings : AppearancePropFlags.None;
			AppearancePropFlags setB = b != null ? b.NonDefaultSettings : AppearancePropFlags.None;
			if (setA != setB)
				return false;
			if (setA == AppearancePropFlags.None)
				return true;
			return a.name == b.name && a.sizeInPoints == b.sizeInPoints && a.bold == b.bold && a.italic == b.italic
				&& a.underline == b.underline && a.strikeout == b.strikeout;
		}

		// Copies the set values among requestedProps into target and takes them out of requestedProps.
		internal void MergeInto(FontData target, ref AppearancePropFlags requestedProps)
		{
			AppearancePropFlags toCopy = requestedProps & this.NonDefaultSettings;
			if ((toCopy & AppearancePropFlags.FontName) != 0)
				target.name = this.name;
			if ((toCopy & AppearancePropFlags.FontSizeInPoints) != 0)
				target.sizeInPoints = this.sizeInPoints;
			if ((toCopy & AppearancePropFlags.FontBold) != 0)
				target.bold = this.bold;
			if ((toCopy & AppearancePropFlags.FontItalic) != 0)
				target.italic = this.italic;
			if ((toCopy & AppearancePropFlags.FontUnderline) != 0)
				target.underline = this.underline;
			if ((toCopy & AppearancePropFlags.FontStrikeout) != 0)
				target.strikeout = this.strikeout;
			requestedProps &= ~toCopy;
		}

		internal Font CreateFont(Font baseFont)
		{
			Font font = baseFont ?? Control.DefaultFont;
			FontStyle style = font.Style;
			style = Apply(style, FontStyle.Bold, this.bold);
			style = Apply(style, FontStyle.Italic, this.italic);
			style = Apply(style, FontStyle.Underline, this.underline);
			style = Apply(style, FontStyle.Strikeout, this.strikeout);
			return new Font(this.name ?? font.FontFamily.Name, this.sizeInPoints > 0f ? this.sizeInPoints : font.SizeInPoints, style, GraphicsUnit.Point);
		}

		private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True)
				return style | flag;
			if (value == DefaultableBoolean.False)
				return style & ~flag;
			return style;
		}

		private void SetBoolean(ref DefaultableBoolean field, DefaultableBoolean value, AppearancePropFlags propId)
		{
			if (field == value)
				return;
			field = value;
			this.NotifyPropChange(propId);
		}
	}

	// Holds the appearance values; every setter notifies SubObjectPropChanged with the AppearancePropFlags of the property.
	[Serializable]
	public abstract class AppearanceBase : KeyedSubObjectBase, ICloneable
	{
		private Color backColor;
		private Color backColor2;
		private Color borderColor;
		private Color foreColor;
		private Color foreColorDisabled;
		private Alpha backColorAlpha;
		private Alpha borderAlpha;
		private Alpha themedElementAlpha;
		private GradientStyle backGradientStyle;
		private GradientAlignment backGradientAlignment;
		private BackHatchStyle backHatchStyle;
		private object image;
		private HAlign imageHAlign;
		private VAlign imageVAlign;
		private Image imageBackground;
		private ImageBackgroundStyle imageBackgroundStyle;
		private ImageBackgroundStretchMargins imageBackgroundStretchMargins;
		private HAlign textHAlign;
		private VAlign textVAlign;
		private TextTrimming textTrimming;
		private string forceApplyResources;
		private FontData fontData;
		[NonSerialized] private bool fontDataHooked;

		protected AppearanceBase() { }
		protected AppearanceBase(string key) : base(key) { }

		public Color BackColor { get { return this.backColor; } set { this.Set(ref this.backColor, value, AppearancePropFlags.BackColor); } }
		public Color BackColor2 { get { return this.backColor2; } set { this.Set(ref this.backColor2, value, AppearancePropFlags.BackColor2); } }
		public Color BorderColor { get { return this.borderColor; } set { this.Set(ref this.borderColor, value, AppearancePropFlags.BorderColor); } }
		public Color ForeColor { get { return this.foreColor; } set { this.Set(ref this.foreColor, value, AppearancePropFlags.ForeColor); } }
		public Color ForeColorDisabled { get { return this.foreColorDisabled; } set { this.Set(ref this.foreColorDisabled, value, AppearancePropFlags.ForeColorDisabled); } }
		public Alpha BackColorAlpha { get { return this.backColorAlpha; } set { this.Set(ref this.backColorAlpha, value, AppearancePropFlags.BackColorAlpha); } }
		public Alpha BorderAlpha { get { return this.borderAlpha; } set { this.Set(ref this.borderAlpha, value, AppearancePropFlags.BorderAlpha); } }
		public Alpha ThemedElementAlpha { get { return this.themedElementAlpha; } set { this.Set(ref this.themedElementAlpha, value, AppearancePropFlags.ThemedElementAlpha); } }
		public GradientStyle BackGradientStyle { get { return this.backGradientStyle; } set { this.Set(ref this.backGradientStyle, value, AppearancePropFlags.BackGradientStyle); } }
		public GradientAlignment BackGradientAlignment { get { return this.backGradientAlignment; } set { this.Set(ref this.backGradientAlignment, value, AppearancePropFlags.BackGradientAlignment); } }
		public BackHatchStyle BackHatchStyle { get { return this.backHatchStyle; } set { this.Set(ref this.backHatchStyle, value, AppearancePropFlags.BackHatchStyle); } }
		public object Image { get { return this.image; } set { this.Set(ref this.image, value, AppearancePropFlags.Image); } }
		public HAlign ImageHAlign { get { return this.imageHAlign; } set { this.Set(ref this.imageHAlign, value, AppearancePropFlags.ImageHAlign); } }
		public VAlign ImageVAlign { get { return this.imageVAlign; } set { this.Set(ref this.imageVAlign, value, AppearancePropFlags.ImageVAlign); } }
		public Image ImageBackground { get { return this.imageBackground; } set { this.Set(ref this.imageBackground, value, AppearancePropFlags.ImageBackground); } }
		public ImageBackgroundStyle ImageBackgroundStyle { get { return this.imageBackgroundStyle; } set { this.Set(ref this.imageBackgroundStyle, value, AppearancePropFlags.ImageBackgroundStyle); } }
		public ImageBackgroundStretchMargins ImageBackgroundStretchMargins { get { return this.imageBackgroundStretchMargins; } set { this.Set(ref this.imageBackgroundStretchMargins, value, AppearancePropFlags.ImageBackgroundStretchMargins); } }
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.Set(ref this.textHAlign, value, AppearancePropFlags.TextHAlign); } }
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.Set(ref this.textVAlign, value, AppearancePropFlags.TextVAlign); } }
		public TextTrimming TextTrimming { get { return this.textTrimming; } set { this.Set(ref this.textTrimming, value, AppearancePropFlags.TextTrimming); } }

		public string TextHAlignAsString
		{
			get { return this.textHAlign.ToString(); }
			set { this.TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
		}

		public string TextVAlignAsString
		{
			get { return this.textVAlign.ToString(); }
			set { this.TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
		}

		// Names the properties a localized designer reapplies from resources; only kept here.
		public string ForceApplyResources
		{
			get { return this.forceApplyResources; }
			set { this.forceApplyResources = value; }
		}

		public FontData FontData
		{
			get
			{
				if (this.fontData == null)
					this.fontData = new FontData();
				if (!this.fontDataHooked)
				{
					// also after deserialization, which doesn't restore event handlers
					this.fontData.SubObjectPropChanged += this.OnFontDataChanged;
					this.fontDataHooked = true;
				}
				return this.fontData;
			}
		}

		public AppearancePropFlags NonDefaultSettings
		{
			get
			{
				AppearancePropFlags flags = AppearancePropFlags.None;
				if (!this.backColor.IsEmpty)
					flags |= AppearancePropFlags.BackColor;
				if (!this.backColor2.IsEmpty)
					flags |= AppearancePropFlags.BackColor2;
				if (!this.borderColor.IsEmpty)
					flags |= AppearancePropFlags.BorderColor;
				if (!this.foreColor.IsEmpty)
					flags |= AppearancePropFlags.ForeColor;
				if (!this.foreColorDisabled.IsEmpty)
					flags |= AppearancePropFlags.ForeColorDisabled;
				if (this.backColorAlpha != Alpha.Default)
					flags |= AppearancePropFlags.BackColorAlpha;
				if (this.borderAlpha != Alpha.Default)
					flags |= AppearancePropFlags.BorderAlpha;
				if (this.themedElementAlpha != Alpha.Default)
					flags |= AppearancePropFlags.ThemedElementAlpha;
				if (this.backGradientStyle != GradientStyle.Default)
					flags |= AppearancePropFlags.BackGradientStyle;
				if (this.backGradientAlignment != GradientAlignment.Default)
					flags |= AppearancePropFlags.BackGradientAlignment;
				if (this.backHatchStyle != BackHatchStyle.Default)
					flags |= AppearancePropFlags.BackHatchStyle;
				if (this.image != null)
					flags |= AppearancePropFlags.Image;
				if (this.imageHAlign != HAlign.Default)
					flags |= AppearancePropFlags.ImageHAlign;
				if (this.imageVAlign != VAlign.Default)
					flags |= AppearancePropFlags.ImageVAlign;
				if (this.imageBackground != null)
					flags |= AppearancePropFlags.ImageBackground;
				if (this.imageBackgroundStyle != ImageBackgroundStyle.Default)
					flags |= AppearancePropFlags.ImageBackgroundStyle;
				if (this.imageBackgroundStretchMargins != null)
					flags |= AppearancePropFlags.ImageBackgroundStretchMargins;
				if (this.textHAlign != HAlign.Default)
					flags |= AppearancePropFlags.TextHAlign;
				if (this.textVAlign != VAlign.Default)
					flags |= AppearancePropFlags.TextVAlign;
				if (this.textTrimming != TextTrimming.Default)
					flags |= AppearancePropFlags.TextTrimming;
				if (this.fontData != null)
					flags |= this.fontData.NonDefaultSettings;
				return flags;
			}
		}

		public bool HasPropertyBeenSet(AppearancePropFlags props)
		{
			return (this.NonDefaultSettings & props) != 0;
		}

		public bool HavePropertiesBeenSet(AppearancePropFlags props)
		{
			return (this.NonDefaultSettings & props) != 0;
		}

		// Copies this appearance's set values among requestedProps into appearance and takes them out of requestedProps.
		public void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearancePropFlags toCopy = requestedProps & this.NonDefaultSettings & ~AppearancePropFlags.FontData;
			if ((toCopy & AppearancePropFlags.BackColor) != 0)
				appearance.BackColor = this.backColor;
			if ((toCopy & AppearancePropFlags.BackColor2) != 0)
				appearance.BackColor2 = this.backColor2;
			if ((toCopy & AppearancePropFlags.BorderColor) != 0)
				appearance.BorderColor = this.borderColor;
			if ((toCopy & AppearancePropFlags.ForeColor) != 0)
				appearance.ForeColor = this.foreColor;
			if ((toCopy & AppearancePropFlags.ForeColorDisabled) != 0)
				appearance.ForeColorDisabled = this.foreColorDisabled;
			if ((toCopy & AppearancePropFlags.BackColorAlpha) != 0)
				appearance.BackColorAlpha = this.backColorAlpha;
			if ((toCopy & AppearancePropFlags.BorderAlpha) != 0)
				appearance.BorderAlpha = this.borderAlpha;
			if ((toCopy & AppearancePropFlags.ThemedElementAlpha) != 0)
				appearance.ThemedElementAlpha = this.themedElementAlpha;
			if ((toCopy & AppearancePropFlags.BackGradientStyle) != 0)
				appearance.BackGradientStyle = this.backGradientStyle;
			if ((toCopy & AppearancePropFlags.BackGradientAlignment) != 0)
				appearance.BackGradientAlignment = this.backGradientAlignment;
			if ((toCopy & AppearancePropFlags.BackHatchStyle) != 0)
				appearance.BackHatchStyle = this.backHatchStyle;
			if ((toCopy & AppearancePropFlags.Image) != 0)
				appearance.Image = this.image;
			if ((toCopy & AppearancePropFlags.ImageHAlign) != 0)
				appearance.ImageHAlign = this.imageHAlign;
			if ((toCopy & AppearancePropFlags.ImageVAlign) != 0)
				appearance.ImageVAlign = this.imageVAlign;
			if ((toCopy & AppearancePropFlags.ImageBackground) != 0)
				appearance.ImageBackground = this.imageBackground;
			if ((toCopy & AppearancePropFlags.ImageBackgroundStyle) != 0)
				appearance.ImageBackgroundStyle = this.imageBackgroundStyle;
			if ((toCopy & AppearancePropFlags.ImageBackgroundStretchMargins) != 0)
				appearance.ImageBackgroundStretchMargins = this.imageBackgroundStretchMargins;
			if ((toCopy & AppearancePropFlags.TextHAlign) != 0)
				appearance.TextHAlign = this.textHAlign;
			if ((toCopy & AppearancePropFlags.TextVAlign) != 0)
				appearance.TextVAlign = this.textVAlign;
			if ((toCopy & AppearancePropFlags.TextTrimming) != 0)
				appearance.TextTrimming = this.textTrimming;
			requestedProps &= ~toCopy;

			if (this.fontData != null && (requestedProps & this.fontData.NonDefaultSettings) != 0)
				this.fontData.MergeInto(appearance.FontData, ref requestedProps);
		}

		public void ResetFontData()
		{
			if (this.fontData != null)
				this.FontData.Reset();
		}

		public override void Reset()
		{
			if (this.NonDefaultSettings == AppearancePropFlags.None)
				return;
			this.CopyFrom(null);
			this.NotifyPropChange(AppearancePropFlags.AllRender);
		}

		public override bool ShouldSerialize()
		{
			return this.NonDefaultSettings != AppearancePropFlags.None;
		}

		public abstract object Clone();

		// Copies every value of source (null: none), the font data as a copy; raises nothing.
		protected void CopyFrom(AppearanceBase source)
		{
			bool none = source == null;
			this.backColor = none ? Color.Empty : source.backColor;
			this.backColor2 = none ? Color.Empty : source.backColor2;
			this.borderColor = none ? Color.Empty : source.borderColor;
			this.foreColor = none ? Color.Empty : source.foreColor;
			this.foreColorDisabled = none ? Color.Empty : source.foreColorDisabled;
			this.backColorAlpha = none ? Alpha.Default : source.backColorAlpha;
			this.borderAlpha = none ? Alpha.Default : source.borderAlpha;
			this.themedElementAlpha = none ? Alpha.Default : source.themedElementAlpha;
			this.backGradientStyle = none ? GradientStyle.Default : source.backGradientStyle;
			this.backGradientAlignment = none ? GradientAlignment.Default : source.backGradientAlignment;
			this.backHatchStyle = none ? BackHatchStyle.Default : source.backHatchStyle;
			this.image = none ? null : source.image;
			this.imageHAlign = none ? HAlign.Default : source.imageHAlign;
			this.imageVAlign = none ? VAlign.Default : source.imageVAlign;
			this.imageBackground = none ? null : source.imageBackground;
			this.imageBackgroundStyle = none ? ImageBackgroundStyle.Default : source.imageBackgroundStyle;
			this.imageBackgroundStretchMargins = none ? null : source.imageBackgroundStretchMargins;
			this.textHAlign = none ? HAlign.Default : source.textHAlign;
			this.textVAlign = none ? VAlign.Default : source.textVAlign;
			this.textTrimming = none ? TextTrimming.Default : source.textTrimming;
			if (!none)
				this.forceApplyResources = source.forceApplyResources;
			if (this.fontData != null)
				this.fontData.CopyFrom(none ? null : source.fontData);
			else if (!none && source.fontData != null)
				this.fontData = source.fontData.Clone();
		}

		internal static bool ValueEquals(AppearanceBase a, AppearanceBase b)
		{
			if (a == b)
				return true;
			if (a == null || b == null)
				return false;
			return ColorEquals(a.backColor, b.backColor) && ColorEquals(a.backColor2, b.backColor2)
				&& ColorEquals(a.borderColor, b.borderColor) && ColorEquals(a.foreColor, b.foreColor)
				&& ColorEquals(a.foreColorDisabled, b.foreColorDisabled)
				&& a.backColorAlpha == b.backColorAlpha && a.borderAlpha == b.borderAlpha && a.themedElementAlpha == b.themedElementAlpha
				&& a.backGradientStyle == b.backGradientStyle && a.backGradientAlignment == b.backGradientAlignment
				&& a.backHatchStyle == b.backHatchStyle && object.Equals(a.image, b.image)
				&& a.imageHAlign == b.imageHAlign && a.imageVAlign == b.imageVAlign
				&& object.Equals(a.imageBackground, b.imageBackground) && a.imageBackgroundStyle == b.imageBackgroundStyle
				&& object.Equals(a.imageBackgroundStretchMargins, b.imageBackgroundStretchMargins)
				&& a.textHAlign == b.textHAlign && a.textVAlign == b.textVAlign && a.textTrimming == b.textTrimming
				&& FontData.ValueEquals(a.fontData, b.fontData);
		}

		private static bool ColorEquals(Color a, Color b)
		{
			if (a.IsEmpty || b.IsEmpty)
				return a.IsEmpty == b.IsEmpty;
			return a.ToArgb() == b.ToArgb();
		}

		private void Set<T>(ref T field, T value, AppearancePropFlags propId)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			this.NotifyPropChange(propId);
		}

		private void OnFontDataChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(AppearancePropFlags.FontData, propChange);
		}
	}

	[Serializable]
	public class Appearance : AppearanceBase
	{
		public Appearance() { }
		public Appearance(string key) : base(key) { }

		public override object Clone()
		{
			Appearance clone = new Appearance(this.Key);
			clone.CopyFrom(this);
			clone.Tag = this.Tag;
			return clone;
		}

		// True when both hold the same values (or are both null). The last two arguments are unused here.
		public static bool Compare(Appearance appearance1, Appearance appearance2, object context1, object context2)
		{
			return AppearanceBase.ValueEquals(appearance1, appearance2);
		}
	}

	// The resolved values of an appearance; HasPropertyBeenSet tells which ones were given.
	public struct AppearanceData
	{
		private AppearancePropFlags setProps;
		private Color backColor;
		private Color backColor2;
		private Color borderColor;
		private Color foreColor;
		private Color foreColorDisabled;
		private Alpha backColorAlpha;
		private Alpha borderAlpha;
		private Alpha themedElementAlpha;
		private GradientStyle backGradientStyle;
		private GradientAlignment backGradientAlignment;
		private BackHatchStyle backHatchStyle;
		private object image;
		private HAlign imageHAlign;
		private VAlign imageVAlign;
		private Image imageBackground;
		private ImageBackgroundStyle imageBackgroundStyle;
		private ImageBackgroundStretchMargins imageBackgroundStretchMargins;
		private HAlign textHAlign;
		private VAlign textVAlign;
		private TextTrimming textTrimming;
		private FontData fontData;

		public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.Mark(AppearancePropFlags.BackColor, !value.IsEmpty); } }
		public Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; this.Mark(AppearancePropFlags.BackColor2, !value.IsEmpty); } }
		public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.Mark(AppearancePropFlags.BorderColor, !value.IsEmpty); } }
		public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; this.Mark(AppearancePropFlags.ForeColor, !value.IsEmpty); } }
		public Color ForeColorDisabled { get { return this.foreColorDisabled; } set { this.foreColorDisabled = value; this.Mark(AppearancePropFlags.ForeColorDisabled, !value.IsEmpty); } }
		public Alpha BackColorAlpha { get { return this.backColorAlpha; } set { this.backColorAlpha = value; this.Mark(AppearancePropFlags.BackColorAlpha, value != Alpha.Default); } }
		public Alpha BorderAlpha { get { return this.borderAlpha; } set { this.borderAlpha = value; this.Mark(AppearancePropFlags.BorderAlpha, value != Alpha.Default); } }
		public Alpha ThemedElementAlpha { get { return this.themedElementAlpha; } set { this.themedElementAlpha = value; this.Mark(AppearancePropFlags.ThemedElementAlpha, value != Alpha.Default); } }
		public GradientStyle BackGradientStyle { get { return this.backGradientStyle; } set { this.backGradientStyle = value; this.Mark(AppearancePropFlags.BackGradientStyle, value != GradientStyle.Default); } }
		public GradientAlignment BackGradientAlignment { get { return this.backGradientAlignment; } set { this.backGradientAlignment = value; this.Mark(AppearancePropFlags.BackGradientAlignment, value != GradientAlignment.Default); } }
		public BackHatchStyle BackHatchStyle { get { return this.backHatchStyle; } set { this.backHatchStyle = value; this.Mark(AppearancePropFlags.BackHatchStyle, value != BackHatchStyle.Default); } }
		public object Image { get { return this.image; } set { this.image = value; this.Mark(AppearancePropFlags.Image, value != null); } }
		public HAlign ImageHAlign { get { return this.imageHAlign; } set { this.imageHAlign = value; this.Mark(AppearancePropFlags.ImageHAlign, value != HAlign.Default); } }
		public VAlign ImageVAlign { get { return this.imageVAlign; } set { this.imageVAlign = value; this.Mark(AppearancePropFlags.ImageVAlign, value != VAlign.Default); } }
		public Image ImageBackground { get { return this.imageBackground; } set { this.imageBackground = value; this.Mark(AppearancePropFlags.ImageBackground, value != null); } }
		public ImageBackgroundStyle ImageBackgroundStyle { get { return this.imageBackgroundStyle; } set { this.imageBackgroundStyle = value; this.Mark(AppearancePropFlags.ImageBackgroundStyle, value != ImageBackgroundStyle.Default); } }
		public ImageBackgroundStretchMargins ImageBackgroundStretchMargins { get { return this.imageBackgroundStretchMargins; } set { this.imageBackgroundStretchMargins = value; this.Mark(AppearancePropFlags.ImageBackgroundStretchMargins, value != null); } }
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; this.Mark(AppearancePropFlags.TextHAlign, value != HAlign.Default); } }
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; this.Mark(AppearancePropFlags.TextVAlign, value != VAlign.Default); } }
		public TextTrimming TextTrimming { get { return this.textTrimming; } set { this.textTrimming = value; this.Mark(AppearancePropFlags.TextTrimming, value != TextTrimming.Default); } }

		public FontData FontData
		{
			get
			{
				if (this.fontData == null)
					this.fontData = new FontData();
				return this.fontData;
			}
		}

		public bool HasPropertyBeenSet(AppearancePropFlags props)
		{
			AppearancePropFlags set = this.setProps;
			if (this.fontData != null)
				set |= this.fontData.NonDefaultSettings;
			return (set & props) != 0;
		}

		// The image: itself when Image is one, else the entry of imageList it names (index or key).
		public Image GetImage(ImageList imageList)
		{
			Image direct = this.image as Image;
			if (direct != null || this.image == null || imageList == null)
				return direct;
			if (this.image is int)
			{
				int index = (int)this.image;
				return index >= 0 && index < imageList.Images.Count ? imageList.Images[index] : null;
			}
			string key = this.image as string;
			return key != null && imageList.Images.ContainsKey(key) ? imageList.Images[key] : null;
		}

		// A new font (the caller disposes it) from baseFont with the set font values applied.
		public Font CreateFont(Font baseFont)
		{
			return (this.fontData ?? new FontData()).CreateFont(baseFont);
		}

		private void Mark(AppearancePropFlags prop, bool isSet)
		{
			if (isSet)
				this.setProps |= prop;
			else
				this.setProps &= ~prop;
		}
	}

	// Holds one appearance: creates it when first asked for, keeps an assigned one, and passes on its changes.
	public class AppearanceHolder
	{
		private AppearanceBase appearance;
		private AppearancesCollection collection;
		private PropChangeEventHandler subObjectPropChanged;

		public event PropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set { this.collection = value; }
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.Attach(new Appearance());
				return this.appearance;
			}
			set
			{
				if (this.appearance == value)
					return;
				this.Detach();
				if (value != null)
					this.Attach(value);
			}
		}

		public bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		public AppearanceBase RootAppearance
		{
			get { return this.appearance; }
		}

		public void Reset()
		{
			this.Detach();
		}

		public bool ShouldSerialize()
		{
			return this.appearance != null && this.appearance.ShouldSerialize();
		}

		private void Attach(AppearanceBase value)
		{
			this.appearance = value;
			this.appearance.SubObjectPropChanged += this.OnAppearancePropChanged;
		}

		private void Detach()
		{
			if (this.appearance == null)
				return;
			this.appearance.SubObjectPropChanged -= this.OnAppearancePropChanged;
			this.appearance = null;
		}

		private void OnAppearancePropChanged(PropChangeInfo propChange)
		{
			PropChangeEventHandler handler = this.subObjectPropChanged;
			if (handler != null)
				handler(propChange);
		}
	}

	// Appearances kept by index: GetAppearance creates one once and then returns that same instance.
	// Dispose forgets them without resetting or disposing them: they may still be in use.
	public class AppearancesManager : IDisposable
	{
		private readonly Enum[] propIds;
		private readonly Dictionary<int, AppearanceBase> appearances = new Dictionary<int, AppearanceBase>();

		public AppearancesManager(Enum[] propIds)
		{
			this.propIds = propIds;
		}

		public AppearanceBase GetAppearance(int index)
		{
			AppearanceBase appearance;
			if (!this.appearances.TryGetValue(index, out appearance))
			{
				appearance = new Appearance();
				this.appearances[index] = appearance;
			}
			return appearance;
		}

		public void SetAppearance(int index, AppearanceBase appearance)
		{
			if (appearance == null)
				this.appearances.Remove(index);
			else
				this.appearances[index] = appearance;
		}

		public bool HasAppearance(int index)
		{
			return this.appearances.ContainsKey(index);
		}

		// Forgets the appearance at index (the instance itself is left as it is).
		public void ResetAppearance(int index)
		{
			this.appearances.Remove(index);
		}

		public void Dispose()
		{
			this.appearances.Clear();
		}
	}

	public class AppearancesCollection
	{
	}
}
