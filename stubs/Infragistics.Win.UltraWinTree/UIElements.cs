// Stand-in for the UI elements of the suite's UltraTree, which can't be had here; written only from how this project's code calls them.
// They are laid out (one TreeNodeUIElement per displayed node) so the creation filter, hit tests, node rectangles and
// clicks work; they draw only text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The tree's main element; holds the <see cref="NodeClientAreaUIElement"/>.</summary>
	public class UltraTreeUIElement : ControlUIElementBase
	{
		private readonly NodeClientAreaUIElement clientArea;

		internal UltraTreeUIElement(UltraTree tree) : base(tree)
		{
			this.clientArea = new NodeClientAreaUIElement(this);
		}

		internal NodeClientAreaUIElement ClientArea
		{
			get { return this.clientArea; }
		}

		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.clientArea.Rect = this.Rect;
			this.ChildElements.Add(this.clientArea);
		}
	}

	/// <summary>The area holding the displayed nodes' elements; the part below the last node is this element itself.</summary>
	public class NodeClientAreaUIElement : UIElement
	{
		internal readonly List<TreeNodeUIElement> NodeElements = new List<TreeNodeUIElement>();

		public NodeClientAreaUIElement(UIElement parent) : base(parent)
		{
		}

		protected override void PositionChildElements()
		{
			UltraTree tree = this.Control as UltraTree;
			if (tree != null)
				tree.PositionNodeElements(this);
		}
	}

	/// <summary>The element of a displayed node (its PrimaryContext is the node). Unless the creation filter takes over,
	/// its children are a <see cref="PreNodeAreaUIElement"/> and a <see cref="NodeTextUIElement"/>. A left press on it
	/// activates and selects the node.</summary>
	public class TreeNodeUIElement : UIElement
	{
		private readonly UltraTreeNode node;

		public TreeNodeUIElement(UIElement parent, UltraTreeNode node) : base(parent)
		{
			this.node = node;
			this.PrimaryContext = node;
		}

		public UltraTreeNode Node
		{
			get { return this.node; }
		}

		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			UltraTree tree = this.node.Control;
			if (tree == null)
				return;
			Rectangle rect = this.Rect;
			int textLeft = tree.GetTextLeft(this.node, rect);
			PreNodeAreaUIElement preNodeArea = new PreNodeAreaUIElement(this);
			preNodeArea.CheckBoxWidth = tree.CheckBoxWidthResolved(this.node);
			preNodeArea.Rect = new Rectangle(rect.X, rect.Y, Math.Max(0, textLeft - rect.X), rect.Height);
			this.ChildElements.Add(preNodeArea);
			NodeTextUIElement textElement = new NodeTextUIElement(this, this.node);
			textElement.Rect = new Rectangle(textLeft, rect.Y, Math.Max(0, rect.Right - textLeft), rect.Height);
			this.ChildElements.Add(textElement);
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			UltraTree tree = this.node.Control;
			if (tree == null || !this.node.Selected || !tree.ShowsSelection)
				return;
			Rectangle rect = this.Rect;
			if (!tree.FullRowSelect)
			{
				int textLeft = tree.GetTextLeft(this.node, rect);
				rect = new Rectangle(textLeft, rect.Y, Math.Max(0, rect.Right - textLeft), rect.Height);
			}
			drawParams.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			UltraTree tree = this.node.Control;
			if (e.Button != MouseButtons.Left || tree == null)
				return false;
			tree.OnNodePressed(this.node, e.Location);
			return true;
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			return true;
		}
	}

	/// <summary>The area before a node's text: indentation, then the expansion indicator, then the check box (if any).
	/// A press on the indicator toggles the expansion; a press on the check box toggles the check state.</summary>
	public class PreNodeAreaUIElement : UIElement
	{
		private int checkBoxWidth;

		public PreNodeAreaUIElement(UIElement parent) : base(parent)
		{
		}

		internal int CheckBoxWidth
		{
			get { return this.checkBoxWidth; }
			set { this.checkBoxWidth = value; }
		}

		private UltraTreeNode Node
		{
			get { return this.GetContext(typeof(UltraTreeNode)) as UltraTreeNode; }
		}

		private Rectangle IndicatorRect
		{
			get
			{
				Rectangle rect = this.Rect;
				UltraTreeNode node = this.Node;
				int indent = node != null && node.Control != null ? node.Control.IndentResolved : rect.Width;
				int width = Math.Min(indent, Math.Max(0, rect.Width - this.checkBoxWidth));
				return new Rectangle(rect.Right - this.checkBoxWidth - width, rect.Y, width, rect.Height);
			}
		}

		private Rectangle CheckBoxRect
		{
			get
			{
				Rectangle rect = this.Rect;
				return new Rectangle(rect.Right - this.checkBoxWidth, rect.Y, this.checkBoxWidth, rect.Height);
			}
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			UltraTreeNode node = this.Node;
			if (node == null || e.Button != MouseButtons.Left)
				return false;
			if (this.checkBoxWidth > 0 && this.CheckBoxRect.Contains(e.Location))
			{
				node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
				return false;
			}
			if (node.HasNodes && this.IndicatorRect.Contains(e.Location))
			{
				node.Expanded = !node.Expanded;
				return true;
			}
			return false;
		}

		internal override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			UltraTreeNode node = this.Node;
			if (node == null)
				return;
			if (node.HasVisibleNodes)
				drawParams.DrawString(this.IndicatorRect, node.Expanded ? "-" : "+", false, false);
			if (this.checkBoxWidth > 0)
			{
				string mark = node.CheckedState == CheckState.Checked ? "x" : node.CheckedState == CheckState.Indeterminate ? "-" : "o";
				drawParams.DrawString(this.CheckBoxRect, mark, false, false);
			}
		}
	}

	/// <summary>The area of a node's text.</summary>
	public class NodeTextUIElement : UIElement
	{
		private readonly UltraTreeNode node;

		public NodeTextUIElement(UIElement parent, UltraTreeNode node) : base(parent)
		{
			this.node = node;
		}

		public UltraTreeNode Node
		{
			get { return this.node; }
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraTree tree = this.node.Control;
			if (tree != null && this.node.Selected && tree.ShowsSelection)
				appearance.ForeColor = SystemColors.HighlightText;
			else if (tree != null && !tree.Enabled)
				appearance.ForeColor = SystemColors.GrayText;
		}

		internal override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawString(this.Rect, this.node.Text, false, false);
		}
	}
}
