// Stand-in for a part of the suite's Infragistics.Win namespace (draw parameters, drawing helpers, themes, drag
// indicators), which can't be had here; written only from how this project's code calls it. Nothing is drawn but text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public struct UIElementDrawParams
	{
		public static readonly StandardGlyphInfo StandardCheckBoxGlyphInfo = new StandardGlyphInfo(GlyphType.CheckBox);
		public static readonly StandardGlyphInfo StandardRadioButtonGlyphInfo = new StandardGlyphInfo(GlyphType.RadioButton);
		public static readonly ImageGlyphInfo Office2007CheckBoxGlyphInfo = new ImageGlyphInfo(GlyphType.CheckBox);
		public static readonly ImageGlyphInfo Office2007RadioButtonGlyphInfo = new ImageGlyphInfo(GlyphType.RadioButton);
		public static readonly ImageGlyphInfo Office2010CheckBoxGlyphInfo = new ImageGlyphInfo(GlyphType.CheckBox);
		public static readonly ImageGlyphInfo Office2010RadioButtonGlyphInfo = new ImageGlyphInfo(GlyphType.RadioButton);
		public static readonly ImageGlyphInfo Office2013CheckBoxGlyphInfo = new ImageGlyphInfo(GlyphType.CheckBox);
		public static readonly ImageGlyphInfo Office2013RadioButtonGlyphInfo = new ImageGlyphInfo(GlyphType.RadioButton);

		private readonly UIElement element;
		private readonly Graphics graphics;
		private readonly Rectangle invalidRect;
		private AppearanceData appearanceData;

		public UIElementDrawParams(UIElement element, Graphics graphics, Rectangle invalidRect, AppearanceData appearanceData)
		{
			this.element = element;
			this.graphics = graphics;
			this.invalidRect = invalidRect;
			this.appearanceData = appearanceData;
		}

		public UIElement Element
		{
			get { return this.element; }
		}

		public Graphics Graphics
		{
			get { return this.graphics; }
		}

		public Rectangle InvalidRect
		{
			get { return this.invalidRect; }
		}

		public AppearanceData AppearanceData
		{
			get { return this.appearanceData; }
		}

		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides)
		{
		}

		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Rectangle rect)
		{
		}

		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Color borderColor, Rectangle rect, Rectangle clipRect)
		{
		}

		public void DrawBackColor(ref AppearanceData appearance, Rectangle rect, Rectangle clipRect, bool drawImageBackground)
		{
		}

		public void DrawFocusRectangle(Rectangle rect)
		{
		}

		public Pen GetPen(DrawCache.PenType penType, Color color)
		{
			return new Pen(color);
		}

		public void DrawString(Rectangle rect, string text, bool vertical, bool wrap)
		{
			if (this.graphics == null || string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0)
				return;
			Control control = this.element != null ? this.element.Control : null;
			Font font = control != null ? control.Font : Control.DefaultFont;
			Color color = this.appearanceData.ForeColor;
			if (color.IsEmpty)
				color = control != null ? control.ForeColor : SystemColors.ControlText;
			using (SolidBrush brush = new SolidBrush(color))
			using (StringFormat format = new StringFormat())
			{
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				if (!wrap)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				if (vertical)
					format.FormatFlags |= StringFormatFlags.DirectionVertical;
				this.graphics.DrawString(text, font, brush, rect, format);
			}
		}
	}

	[Flags]
	public enum DrawPhase
	{
		None = 0,
		BeforeDrawImageBackground = 0x1,
		BeforeDrawBorders = 0x2,
		AfterDrawBorders = 0x4,
		BeforeDrawImageAndText = 0x8,
		BeforeDrawFocus = 0x10,
		BeforeDrawChildElements = 0x20,
		AfterDrawElement = 0x40
	}

	public enum UIElementBorderStyle
	{
		Default, None, Solid, InsetSoft, TwoColor, Rounded1, Rounded4Thick
	}

	// Pressed and HotTracked are the MouseDown and MouseOver bits.
	[Flags]
	public enum UIElementButtonState
	{
		MouseDown = 1, MouseOver = 2, MouseDownAndOver = 3, Disabled = 4, StateButtonDown = 8, Indeterminate = 16,
		Pressed = MouseDown, HotTracked = MouseOver
	}

	public enum UIElementButtonStyle
	{
		Default, Button, Flat, Borderless, BorderlessCenter, WindowsVista, WindowsVistaToolbarButton, WindowsXPCommandButton
	}

	public enum TextRenderingMode
	{
		Default, GDIPlus
	}

	public enum IndicatorAlignment
	{
		Horizontal, Bottom
	}

	public static class DrawUtility
	{
		public static float ScalingFactor
		{
			get { return 1f; }
		}

		// No synchronizing object: calls are made on the caller's thread.
		public static ISynchronizeInvoke SynchronizingObject
		{
			get { return null; }
		}

		public static SizeF MeasureString(Graphics graphics, string text, Font font)
		{
			return graphics.MeasureString(text ?? string.Empty, font);
		}
	}

	public static class DrawCache
	{
		public enum PenType
		{
			Dark
		}
	}

	public static class XPThemes
	{
		private static readonly ButtonThemes button = new ButtonThemes();

		public static ButtonThemes Button
		{
			get { return XPThemes.button; }
		}

		public sealed class ButtonThemes
		{
			internal ButtonThemes()
			{
			}

			// No theme drawing: the caller draws the plain way.
			public bool DrawPushButton(ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect, UIElementButtonState buttonState, bool isDefault)
			{
				return false;
			}
		}
	}

	public static class Office2003Colors
	{
		public static Color OutlookNavPaneGroupHeaderGradientLight
		{
			get { return SystemColors.ControlLightLight; }
		}

		public static Color OutlookNavPaneGroupHeaderGradientDark
		{
			get { return SystemColors.ControlDark; }
		}

		public static Color OutlookNavPaneGroupHeaderForecolor
		{
			get { return SystemColors.ControlText; }
		}
	}

	public static class DropDownManager
	{
		public static void ResetDropDownPositionAndSize(object owner, Rectangle screenRect, Rectangle exclusionRect, bool adjustForScreen)
		{
		}

		public static Rectangle GetOriginalRequestedScreenRect(object owner)
		{
			return Rectangle.Empty;
		}
	}

	// Keeps the drag and drop indicators' state; shows no windows.
	public class DragDropIndicatorManager : IDisposable
	{
		private bool isDragIndicatorVisible;
		private Rectangle dropIndicatorRectangle;
		private bool isDropIndicatorVisible;

		public DragDropIndicatorManager(Point location, UIElement[] dragElements, Orientation orientation, Control control, double opacity)
		{
		}

		public bool IsDragIndicatorVisible
		{
			get { return this.isDragIndicatorVisible; }
		}

		public bool IsDropIndicatorVisible
		{
			get { return this.isDropIndicatorVisible; }
		}

		public Rectangle DropIndicatorRectangle
		{
			get { return this.dropIndicatorRectangle; }
		}

		public void InitializeDragIndicator(Image image)
		{
		}

		public void ShowDragIndicator(Point location)
		{
			this.isDragIndicatorVisible = true;
		}

		public void HideDragIndicator()
		{
			this.isDragIndicatorVisible = false;
		}

		public void ShowDropIndicator(Rectangle rect, IndicatorAlignment alignment)
		{
			this.ShowDropIndicator(rect, alignment, Orientation.Horizontal);
		}

		public void ShowDropIndicator(Rectangle rect, IndicatorAlignment alignment, Orientation orientation)
		{
			this.dropIndicatorRectangle = rect;
			this.isDropIndicatorVisible = true;
		}

		public void HideDropIndicator()
		{
			this.isDropIndicatorVisible = false;
		}

		public void Dispose()
		{
			this.isDragIndicatorVisible = false;
			this.isDropIndicatorVisible = false;
		}
	}
}
