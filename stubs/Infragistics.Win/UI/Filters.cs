// Stand-in for a part of the suite's Infragistics.Win namespace (UI-element filters, tooltips, element and property
// events), which can't be had here; written only from how this project's code calls it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public interface IUIElementCreationFilter
	{
		// True when the filter created the children itself (the element's own positioning is then skipped).
		bool BeforeCreateChildElements(UIElement parent);

		void AfterCreateChildElements(UIElement parent);
	}

	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);

		// True when the filter drew the phase itself (the element's own drawing of it is then skipped).
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	public interface IUIElementCursorFilter
	{
	}

	public interface IImageListProvider
	{
		ImageList ImageList { get; }
	}

	public interface IToolTipItem
	{
		ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
	}

	public class ToolTipInfo
	{
		private string title;
		private string toolTipText;
		private int maxWidth;
		private ToolTipDisplayStyle displayStyle;
		private ToolTipTextStyle toolTipTextStyle;

		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; }
		}

		public int MaxWidth
		{
			get { return this.maxWidth; }
			set { this.maxWidth = value; }
		}

		public ToolTipDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; }
		}

		public ToolTipTextStyle ToolTipTextStyle
		{
			get { return this.toolTipTextStyle; }
			set { this.toolTipTextStyle = value; }
		}
	}

	public enum ToolTipDisplayStyle
	{
		Default, BalloonTip
	}

	public enum ToolTipTextStyle
	{
		Default, BoldText
	}

	public class UIElementEventArgs : EventArgs
	{
		private readonly UIElement element;

		public UIElementEventArgs(UIElement element)
		{
			this.element = element;
		}

		public UIElement Element
		{
			get { return this.element; }
		}
	}

	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

	public class PropertyChangedEventArgs : Infragistics.Shared.PropertyChangedEventArgs
	{
		public PropertyChangedEventArgs(Infragistics.Shared.PropChangeInfo changeInfo) : base(changeInfo)
		{
		}
	}

	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

	[Flags]
	public enum SpecialKeys
	{
		None = 0, Ctrl = 1, AltShift = 6, All = 7
	}
}
