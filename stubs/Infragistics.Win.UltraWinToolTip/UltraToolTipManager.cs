// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolTip namespace, which can't be had here;
// written only from how this project's code calls it. Tooltips are kept per control but not shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	public class UltraToolTipManager : Component
	{
		private readonly Dictionary<Control, UltraToolTipInfo> toolTips = new Dictionary<Control, UltraToolTipInfo>();
		private int autoPopDelay = 5000;
		private ToolTipDisplayStyle displayStyle;
		private ContainerControl containingControl;

		public UltraToolTipManager()
		{
		}

		public UltraToolTipManager(IContainer container)
		{
			container.Add(this);
		}

		public int AutoPopDelay
		{
			get { return this.autoPopDelay; }
			set { this.autoPopDelay = value; }
		}

		public ToolTipDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; }
		}

		public ContainerControl ContainingControl
		{
			get { return this.containingControl; }
			set { this.containingControl = value; }
		}

		public void SetUltraToolTip(Control control, UltraToolTipInfo toolTipInfo)
		{
			if (toolTipInfo == null)
				this.toolTips.Remove(control);
			else
				this.toolTips[control] = toolTipInfo;
		}

		public void ShowToolTip(Control control, Point location)
		{
		}

		public void HideToolTip()
		{
		}
	}

	public class UltraToolTipInfo
	{
		private string toolTipText;
		private string toolTipTextFormatted;
		private string toolTipTitle;
		private ToolTipImage toolTipImage;
		private DefaultableBoolean enabled;

		public UltraToolTipInfo()
		{
		}

		public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
		{
			this.toolTipText = toolTipText;
			this.toolTipImage = toolTipImage;
			this.toolTipTitle = toolTipTitle;
			this.enabled = enabled;
		}

		public string ToolTipTextFormatted
		{
			get { return this.toolTipTextFormatted; }
			set { this.toolTipTextFormatted = value; }
		}
	}

	public enum ToolTipImage
	{
		None, Error
	}
}
