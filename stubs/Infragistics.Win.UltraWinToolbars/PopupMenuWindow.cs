// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (the window of a drop-down menu),
// which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The plain window of an open drop-down menu and of the submenus opened from it: one row per visible
	/// tool, in order. A tool hosting a control shows the control; a tool with its own menu element
	/// (GetMenuUIElement, sized by AdjustMenuItemSize) shows that element; any other tool shows its caption (a check
	/// mark when checked, an arrow for a submenu, grey when disabled, a line above the first of a group). Clicking a
	/// row opens the submenu or clicks the tool; Escape closes the last popup; a press outside the windows closes all
	/// the popups. It closes with its popup.</summary>
	internal sealed class PopupMenuWindow : Form
	{
		private const int RowHeight = 22;
		private static readonly Dictionary<PopupMenuTool, PopupMenuWindow> windows = new Dictionary<PopupMenuTool, PopupMenuWindow>();
		private static readonly OutsidePressFilter outsidePressFilter = new OutsidePressFilter();

		private readonly PopupMenuTool menu;
		private readonly List<ToolBase> rowTools = new List<ToolBase>();
		private readonly List<Rectangle> rowRects = new List<Rectangle>();
		private readonly Dictionary<ToolBase, UIElement> elements = new Dictionary<ToolBase, UIElement>();
		private readonly List<Control> hostedControls = new List<Control>();
		private int hotRow = -1;

		private PopupMenuWindow(PopupMenuTool menu)
		{
			this.menu = menu;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.KeyPreview = true;
			this.BackColor = SystemColors.Menu;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);

			List<ToolBase> tools = new List<ToolBase>();
			Dictionary<ToolBase, ElementHost> hosts = new Dictionary<ToolBase, ElementHost>();
			int width = 160;
			foreach (ToolBase tool in menu.Tools)
			{
				if (!tool.VisibleResolved)
					continue;
				tools.Add(tool);
				if (tool.Control != null)
				{
					width = Math.Max(width, tool.Control.Width);
					continue;
				}
				ElementHost host = new ElementHost();
				UIElement element = tool.CreateMenuUIElement(host.Root, new Size(width, RowHeight));
				if (element != null)
				{
					host.Root.Element = element;
					host.Size = element.Rect.Size;
					hosts[tool] = host;
					this.elements[tool] = element;
					width = Math.Max(width, element.Rect.Width);
				}
				else
				{
					host.Dispose();
					width = Math.Max(width, TextRenderer.MeasureText(tool.CaptionResolved, this.Font).Width + 2 * RowHeight);
				}
			}

			int y = 2;
			foreach (ToolBase tool in tools)
			{
				InstanceProps instanceProps = tool.InstancePropsOrNull;
				if (this.rowTools.Count > 0 && instanceProps != null && instanceProps.IsFirstInGroup)
					y += 5;
				Rectangle row = new Rectangle(2, y, width, RowHeight);
				ElementHost host;
				Control control = tool.Control ?? (hosts.TryGetValue(tool, out host) ? host : null);
				if (control != null)
				{
					row.Height = control.Height;
					control.Location = row.Location;
					this.Controls.Add(control);
					if (control == tool.Control)
						this.hostedControls.Add(control);
				}
				this.rowTools.Add(tool);
				this.rowRects.Add(row);
				y += row.Height;
			}
			this.ClientSize = new Size(width + 4, y + 2);
		}

		internal static void Open(PopupMenuTool menu, Point location, Control owner)
		{
			PopupMenuWindow.Close(menu);
			PopupMenuWindow window = new PopupMenuWindow(menu);
			if (windows.Count == 0)
				Application.AddMessageFilter(outsidePressFilter);
			windows[menu] = window;
			Rectangle area = Screen.FromPoint(location).WorkingArea;
			window.Location = new Point(Math.Max(area.Left, Math.Min(location.X, area.Right - window.Width)),
				Math.Max(area.Top, Math.Min(location.Y, area.Bottom - window.Height)));
			Form ownerForm = owner != null ? owner.FindForm() : null;
			if (ownerForm != null)
				window.Show(ownerForm);
			else
			{
				window.TopMost = true;
				window.Show();
			}
		}

		// The hosted controls belong to their tools: they leave the window before it goes.
		internal static void Close(PopupMenuTool menu)
		{
			PopupMenuWindow window;
			if (!windows.TryGetValue(menu, out window))
				return;
			windows.Remove(menu);
			if (windows.Count == 0)
				Application.RemoveMessageFilter(outsidePressFilter);
			foreach (Control control in window.hostedControls)
			{
				if (control.Parent == window)
					window.Controls.Remove(control);
			}
			Form owner = window.Owner;
			window.Dispose();
			// the keyboard goes back to the menu a submenu came from
			if (owner is PopupMenuWindow)
			{
				owner.Activate();
				owner.Focus();
			}
		}

		internal static UIElement GetElement(ToolBase tool)
		{
			foreach (PopupMenuWindow window in windows.Values)
			{
				UIElement element;
				if (window.elements.TryGetValue(tool, out element))
					return element;
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
			for (int i = 0; i < this.rowTools.Count; i++)
			{
				ToolBase tool = this.rowTools[i];
				Rectangle row = this.rowRects[i];
				InstanceProps instanceProps = tool.InstancePropsOrNull;
				if (i > 0 && instanceProps != null && instanceProps.IsFirstInGroup)
					g.DrawLine(SystemPens.ControlDark, row.Left + RowHeight, row.Top - 3, row.Right - 4, row.Top - 3);
				if (tool.Control != null || this.elements.ContainsKey(tool))
					continue;
				bool hot = i == this.hotRow && tool.EnabledResolved;
				if (hot)
					g.FillRectangle(SystemBrushes.Highlight, row);
				Color color = !tool.EnabledResolved ? SystemColors.GrayText : hot ? SystemColors.HighlightText : SystemColors.MenuText;
				Rectangle text = new Rectangle(row.Left + RowHeight, row.Top, row.Width - 2 * RowHeight, row.Height);
				TextRenderer.DrawText(g, tool.CaptionResolved, this.Font, text, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				if (tool.SharedProps.IsChecked)
					TextRenderer.DrawText(g, "\u2713", this.Font, new Rectangle(row.Left, row.Top, RowHeight, row.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
				if (tool is PopupMenuTool)
					TextRenderer.DrawText(g, "\u25B8", this.Font, new Rectangle(row.Right - RowHeight, row.Top, RowHeight, row.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int row = this.rowRects.FindIndex(r => r.Contains(e.Location));
			if (row != this.hotRow)
			{
				this.hotRow = row;
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int row = this.rowRects.FindIndex(r => r.Contains(e.Location));
			if (e.Button != MouseButtons.Left || row < 0 || !this.rowTools[row].EnabledResolved)
				return;
			ToolBase tool = this.rowTools[row];
			PopupMenuTool submenu = tool as PopupMenuTool;
			UltraToolbarsManager manager = this.menu.ToolbarsManager;
			if (submenu == null)
				this.BeginInvoke((MethodInvoker)tool.PerformClick);
			else if (manager != null && manager.OpenPopup(submenu, this, this.menu))
				PopupMenuWindow.Open(submenu, this.PointToScreen(new Point(this.ClientSize.Width, this.rowRects[row].Top)), this);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			UltraToolbarsManager manager = this.menu.ToolbarsManager;
			if (e.KeyCode == Keys.Escape && manager != null)
				this.BeginInvoke((MethodInvoker)manager.PerformEscapeKey);
		}

		// A mouse press (client or frame, left or right) on a window that is not a popup window closes all the popups.
		private sealed class OutsidePressFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0xA1 && m.Msg != 0xA4)
					return false;
				Control target = Control.FromChildHandle(m.HWnd);
				if (target != null && target.FindForm() is PopupMenuWindow)
					return false;
				List<UltraToolbarsManager> managers = new List<UltraToolbarsManager>();
				foreach (PopupMenuTool menu in windows.Keys)
				{
					if (menu.ToolbarsManager != null && !managers.Contains(menu.ToolbarsManager))
						managers.Add(menu.ToolbarsManager);
				}
				foreach (UltraToolbarsManager manager in managers)
					manager.CloseAllPopups();
				return false;
			}
		}

		// Hosts a tool's own menu element: mouse input reaches it through UltraControlBase; buttons get a frame.
		private sealed class ElementHost : UltraControlBase
		{
			private readonly HostElement root;

			internal ElementHost()
			{
				this.root = new HostElement(this);
				this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			}

			internal HostElement Root
			{
				get { return this.root; }
			}

			protected override ControlUIElementBase ControlUIElement
			{
				get { return this.root; }
			}

			protected override void OnSizeChanged(EventArgs e)
			{
				this.root.Rect = this.ClientRectangle;
				this.root.DirtyChildElements(false);
				base.OnSizeChanged(e);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				this.root.VerifyChildElements();
				ElementHost.DrawButtonFrames(e.Graphics, this.root, false);
				this.root.Draw(e.Graphics);
				ElementHost.DrawButtonFrames(e.Graphics, this.root, true);
			}

			// Before the elements draw: a button face each; after: a frame round the default button.
			private static void DrawButtonFrames(Graphics g, UIElement element, bool defaultFrame)
			{
				foreach (UIElement child in element.ChildElements)
				{
					child.VerifyChildElements();
					ButtonUIElement button = child as ButtonUIElement;
					Rectangle r = child.Rect;
					if (button != null && !defaultFrame)
						ControlPaint.DrawButton(g, r, button.Enabled ? System.Windows.Forms.ButtonState.Normal : System.Windows.Forms.ButtonState.Inactive);
					else if (button != null && button.IsDefaultButton && button.Enabled)
						g.DrawRectangle(SystemPens.Highlight, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
					ElementHost.DrawButtonFrames(g, child, defaultFrame);
				}
			}
		}

		private sealed class HostElement : ControlUIElementBase
		{
			internal UIElement Element;

			internal HostElement(Control control) : base(control)
			{
			}

			protected override void PositionChildElements()
			{
				this.ChildElements.Clear();
				if (this.Element == null)
					return;
				this.Element.Rect = this.Rect;
				this.ChildElements.Add(this.Element);
			}
		}
	}
}
