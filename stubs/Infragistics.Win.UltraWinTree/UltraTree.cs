// Stand-in for the suite's UltraTree control, which can't be had here; written only from how this project's code calls it.
// The node data, check states, expansion, selection, activation, sorting and events really work; drawing is plain text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public class UltraTree : Infragistics.Win.UltraControlBase, ISupportInitialize
	{
		private const int DefaultIndent = 16;
		private const int CheckBoxWidth = 16;

		private readonly TreeNodesCollection nodes;
		private readonly SelectedNodesCollection selectedNodes = new SelectedNodesCollection();
		private readonly TreeEventManager eventManager = new TreeEventManager();
		private Override treeOverride;
		private UltraTreeNode activeNode;
		private UltraTreeNode topNode;
		private UltraTreeUIElement controlElement;
		private int updateCount;
		private UltraTreeNode mouseDownNode;
		private Point mouseDownPoint;

		private string pathSeparator = "\\";
		private int indent = -1;
		private ScrollBounds scrollBounds = ScrollBounds.Default;
		private UltraTreeDisplayStyle displayStyle = UltraTreeDisplayStyle.Standard;
		private bool showLines = true;
		private bool showRootLines = true;
		private bool hideSelection = true;
		private bool fullRowSelect;
		private AppearanceBase appearance;
		private DefaultableBoolean drawsFocusRect = DefaultableBoolean.Default;
		private Color expansionIndicatorColor = Color.Empty;
		private Image expansionIndicatorImageCollapsed;
		private Image expansionIndicatorImageCollapsedHotTracked;
		private Image expansionIndicatorImageExpanded;
		private Image expansionIndicatorImageExpandedHotTracked;
		private int expansionIndicatorPadding;
		private Size expansionIndicatorSize = Size.Empty;
		private Enum hideExpansionIndicators;
		private Color nodeConnectorColor = Color.Empty;

		public event BeforeCheckEventHandler BeforeCheck;
		public event AfterNodeChangedEventHandler AfterCheck;
		public event BeforeNodeChangedEventHandler BeforeCollapse;
		public event AfterNodeChangedEventHandler AfterCollapse;
		public event AfterNodeChangedEventHandler AfterExpand;
		public event AfterNodeSelectEventHandler AfterSelect;
		public event AfterNodeChangedEventHandler AfterActivate;
		/// <summary>Raised when the user starts dragging a selected node with the left button.</summary>
		public event EventHandler SelectionDragStart;

		public UltraTree()
		{
			this.nodes = new TreeNodesCollection(this, null);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
			this.BackColor = SystemColors.Window;
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		#region Data

		/// <summary>The root nodes.</summary>
		public TreeNodesCollection Nodes
		{
			get { return this.nodes; }
		}

		public SelectedNodesCollection SelectedNodes
		{
			get { return this.selectedNodes; }
		}

		public TreeEventManager EventManager
		{
			get { return this.eventManager; }
		}

		public Override Override
		{
			get
			{
				if (this.treeOverride == null)
					this.Override = new Override();
				return this.treeOverride;
			}
			set
			{
				if (this.treeOverride != null)
					this.treeOverride.Changed = null;
				this.treeOverride = value ?? new Override();
				this.treeOverride.Changed = this.OnOverrideChanged;
				this.OnOverrideChanged();
			}
		}

		/// <summary>The active node; setting it raises AfterActivate.</summary>
		public UltraTreeNode ActiveNode
		{
			get { return this.activeNode; }
			set
			{
				if (value != null && value.Control != this)
					value = null;
				if (this.activeNode == value)
					return;
				this.activeNode = value;
				this.Invalidate();
				if (this.AfterActivate != null && this.eventManager.IsEnabled(TreeEventIds.AfterActivate))
					this.AfterActivate(this, new NodeEventArgs(value));
			}
		}

		/// <summary>The first displayed node.</summary>
		public UltraTreeNode TopNode
		{
			get
			{
				List<UltraTreeNode> rows = this.GetDisplayedRows();
				int index = this.TopIndex(rows);
				return index < rows.Count ? rows[index] : null;
			}
			set
			{
				if (value != null && value.Control != this)
					return;
				this.topNode = value;
				this.DirtyLayout();
			}
		}

		/// <summary>Removes all the nodes.</summary>
		public void ResetNodes()
		{
			this.nodes.Clear();
			this.topNode = null;
		}

		/// <summary>Collapses every node (BeforeCollapse may cancel it for a node).</summary>
		public void CollapseAll()
		{
			this.CollapseAll(this.nodes);
		}

		private void CollapseAll(TreeNodesCollection collection)
		{
			foreach (UltraTreeNode node in collection)
			{
				if (node.HasNodes)
					this.CollapseAll(node.Nodes);
				node.Expanded = false;
			}
		}

		public void BeginUpdate()
		{
			this.updateCount++;
		}

		public void EndUpdate()
		{
			if (this.updateCount > 0)
				this.updateCount--;
			if (this.updateCount == 0)
				this.DirtyLayout();
		}

		internal void OnNodeAttached(UltraTreeNode node)
		{
			List<UltraTreeNode> newlySelected = new List<UltraTreeNode>();
			this.CollectSelected(node, newlySelected);
			if (newlySelected.Count == 0)
				return;
			if (!this.SelectionAllowed)
			{
				foreach (UltraTreeNode selected in newlySelected)
					selected.SetSelectedFlag(false);
				return;
			}
			if (this.ResolveSelectionType() == SelectType.Single)
			{
				foreach (UltraTreeNode selected in this.selectedNodes.List)
					selected.SetSelectedFlag(false);
				this.selectedNodes.List.Clear();
				for (int i = 0; i < newlySelected.Count - 1; i++)
					newlySelected[i].SetSelectedFlag(false);
				newlySelected.RemoveRange(0, newlySelected.Count - 1);
			}
			this.selectedNodes.List.AddRange(newlySelected);
			this.RaiseAfterSelect();
		}

		private void CollectSelected(UltraTreeNode node, List<UltraTreeNode> list)
		{
			if (node.Selected && !this.selectedNodes.Contains(node))
				list.Add(node);
			if (node.HasNodes)
			{
				foreach (UltraTreeNode child in node.Nodes)
					this.CollectSelected(child, list);
			}
		}

		internal void OnNodeDetached(UltraTreeNode node)
		{
			this.selectedNodes.List.RemoveAll(n => IsSelfOrDescendant(n, node));
			if (this.activeNode != null && IsSelfOrDescendant(this.activeNode, node))
				this.activeNode = null;
			if (this.topNode != null && IsSelfOrDescendant(this.topNode, node))
				this.topNode = null;
			if (this.mouseDownNode != null && IsSelfOrDescendant(this.mouseDownNode, node))
				this.mouseDownNode = null;
		}

		private static bool IsSelfOrDescendant(UltraTreeNode candidate, UltraTreeNode root)
		{
			for (UltraTreeNode n = candidate; n != null; n = n.Parent)
			{
				if (n == root)
					return true;
			}
			return false;
		}

		internal bool OnBeforeExpandedChange(UltraTreeNode node, bool expanding)
		{
			if (!expanding && this.BeforeCollapse != null && this.eventManager.IsEnabled(TreeEventIds.BeforeCollapse))
			{
				CancelableNodeEventArgs e = new CancelableNodeEventArgs(node);
				this.BeforeCollapse(this, e);
				if (e.Cancel)
					return false;
			}
			return true;
		}

		internal void OnAfterExpandedChange(UltraTreeNode node, bool expanded)
		{
			this.DirtyLayout();
			if (expanded)
			{
				if (this.AfterExpand != null && this.eventManager.IsEnabled(TreeEventIds.AfterExpand))
					this.AfterExpand(this, new NodeEventArgs(node));
			}
			else
			{
				if (this.AfterCollapse != null && this.eventManager.IsEnabled(TreeEventIds.AfterCollapse))
					this.AfterCollapse(this, new NodeEventArgs(node));
			}
		}

		internal void RaiseBeforeCheck(BeforeCheckEventArgs e)
		{
			if (this.BeforeCheck != null && this.eventManager.IsEnabled(TreeEventIds.BeforeCheck))
				this.BeforeCheck(this, e);
		}

		internal void RaiseAfterCheck(UltraTreeNode node)
		{
			if (this.AfterCheck != null && this.eventManager.IsEnabled(TreeEventIds.AfterCheck))
				this.AfterCheck(this, new NodeEventArgs(node));
		}

		private bool SelectionAllowed
		{
			get { return this.ResolveSelectionType() != SelectType.None; }
		}

		private SelectType ResolveSelectionType()
		{
			SelectType type = this.Override.SelectionType;
			return type == SelectType.Default ? SelectType.Single : type;
		}

		internal void SetNodeSelected(UltraTreeNode node, bool value)
		{
			if (value && (!node.IsSelectable || !this.SelectionAllowed))
				return;
			if (node.Selected == value && this.selectedNodes.Contains(node) == value)
				return;
			if (value)
			{
				if (this.ResolveSelectionType() == SelectType.Single)
				{
					foreach (UltraTreeNode selected in this.selectedNodes.List)
						selected.SetSelectedFlag(false);
					this.selectedNodes.List.Clear();
				}
				this.selectedNodes.List.Add(node);
			}
			else
			{
				this.selectedNodes.List.Remove(node);
			}
			node.SetSelectedFlag(value);
			this.Invalidate();
			this.RaiseAfterSelect();
		}

		private void RaiseAfterSelect()
		{
			if (this.AfterSelect != null && this.eventManager.IsEnabled(TreeEventIds.AfterSelect))
				this.AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(this.selectedNodes.List)));
		}

		private void OnOverrideChanged()
		{
			this.nodes.ApplySortRecursive();
			this.DirtyLayout();
		}

		/// <summary>Passes a node as <see cref="DataFormats.Serializable"/> (and under its type), as the drop targets read it.</summary>
		public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			if (data is UltraTreeNode)
			{
				DataObject dataObject = new DataObject();
				dataObject.SetData(DataFormats.Serializable, data);
				dataObject.SetData(data.GetType(), data);
				data = dataObject;
			}
			return base.DoDragDrop(data, allowedEffects);
		}

		#endregion // Data

		#region Settings

		public string PathSeparator
		{
			get { return this.pathSeparator; }
			set { this.pathSeparator = value; }
		}

		/// <summary>Indentation per level; -1 means the default.</summary>
		public int Indent
		{
			get { return this.indent; }
			set { this.indent = value; this.DirtyLayout(); }
		}

		public int IndentResolved
		{
			get { return this.indent >= 0 ? this.indent : DefaultIndent; }
		}

		public ScrollBounds ScrollBounds
		{
			get { return this.scrollBounds; }
			set { this.scrollBounds = value; this.DirtyLayout(); }
		}

		public UltraTreeDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; this.Invalidate(); }
		}

		public bool ShowLines
		{
			get { return this.showLines; }
			set { this.showLines = value; this.Invalidate(); }
		}

		public bool ShowRootLines
		{
			get { return this.showRootLines; }
			set { this.showRootLines = value; this.Invalidate(); }
		}

		public bool HideSelection
		{
			get { return this.hideSelection; }
			set { this.hideSelection = value; this.Invalidate(); }
		}

		public bool FullRowSelect
		{
			get { return this.fullRowSelect; }
			set { this.fullRowSelect = value; this.Invalidate(); }
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.Invalidate(); }
		}

		public DefaultableBoolean DrawsFocusRect
		{
			get { return this.drawsFocusRect; }
			set { this.drawsFocusRect = value; }
		}

		public Color ExpansionIndicatorColor
		{
			get { return this.expansionIndicatorColor; }
			set { this.expansionIndicatorColor = value; }
		}

		public Image ExpansionIndicatorImageCollapsed
		{
			get { return this.expansionIndicatorImageCollapsed; }
			set { this.expansionIndicatorImageCollapsed = value; }
		}

		public Image ExpansionIndicatorImageCollapsedHotTracked
		{
			get { return this.expansionIndicatorImageCollapsedHotTracked; }
			set { this.expansionIndicatorImageCollapsedHotTracked = value; }
		}

		public Image ExpansionIndicatorImageExpanded
		{
			get { return this.expansionIndicatorImageExpanded; }
			set { this.expansionIndicatorImageExpanded = value; }
		}

		public Image ExpansionIndicatorImageExpandedHotTracked
		{
			get { return this.expansionIndicatorImageExpandedHotTracked; }
			set { this.expansionIndicatorImageExpandedHotTracked = value; }
		}

		public int ExpansionIndicatorPadding
		{
			get { return this.expansionIndicatorPadding; }
			set { this.expansionIndicatorPadding = value; }
		}

		public Size ExpansionIndicatorSize
		{
			get { return this.expansionIndicatorSize; }
			set { this.expansionIndicatorSize = value; }
		}

		/// <summary>When the expansion indicators are hidden. Typed as any enum: the project assigns its own (values 0 to 4).</summary>
		public Enum HideExpansionIndicators
		{
			get { return this.hideExpansionIndicators; }
			set { this.hideExpansionIndicators = value; this.Invalidate(); }
		}

		public Color NodeConnectorColor
		{
			get { return this.nodeConnectorColor; }
			set { this.nodeConnectorColor = value; }
		}

		#endregion // Settings

		#region Layout and elements

		/// <summary>The main element: a <see cref="NodeClientAreaUIElement"/> holding one <see cref="TreeNodeUIElement"/>
		/// per displayed node. The element tree is rebuilt when the layout is dirty and the elements are asked for.</summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.controlElement == null)
					this.controlElement = new UltraTreeUIElement(this);
				return this.controlElement;
			}
		}

		internal void DirtyLayout()
		{
			if (this.controlElement != null)
				this.controlElement.DirtyChildElements(false);
			if (this.updateCount == 0)
				this.Invalidate();
		}

		protected override void OnPropertyChanged(Infragistics.Shared.PropertyChangedEventArgs e)
		{
			this.DirtyLayout();
			base.OnPropertyChanged(e);
		}

		/// <summary>Brings the element tree up to date.</summary>
		private NodeClientAreaUIElement EnsureLayout()
		{
			UltraTreeUIElement element = (UltraTreeUIElement)this.ControlUIElement;
			element.Rect = this.ClientRectangle;
			element.VerifyChildElements();
			element.ClientArea.VerifyChildElements();
			return element.ClientArea;
		}

		/// <summary>Lays out the displayed nodes in the client area, reusing the elements of nodes still displayed;
		/// the creation filter sees each node element as its children are made.</summary>
		internal void PositionNodeElements(NodeClientAreaUIElement clientArea)
		{
			Rectangle client = clientArea.Rect;
			List<TreeNodeUIElement> oldElements = new List<TreeNodeUIElement>(clientArea.NodeElements);
			clientArea.NodeElements.Clear();
			clientArea.ChildElements.Clear();

			List<UltraTreeNode> rows = this.GetDisplayedRows();
			int y = client.Top;
			for (int i = this.TopIndex(rows); i < rows.Count; i++)
			{
				UltraTreeNode node = rows[i];
				TreeNodeUIElement element = oldElements.Find(e => e.Node == node);
				if (element == null)
					element = new TreeNodeUIElement(clientArea, node);
				else
					oldElements.Remove(element);
				int height = this.GetItemHeight(node);
				element.Rect = new Rectangle(client.Left, y, client.Width, height);
				clientArea.NodeElements.Add(element);
				clientArea.ChildElements.Add(element);
				element.DirtyChildElements(false);
				y += height;
				if (y >= client.Bottom)
					break;
			}
			foreach (TreeNodeUIElement element in clientArea.NodeElements)
				element.VerifyChildElements();
			foreach (TreeNodeUIElement element in oldElements)
				element.Dispose();
		}

		/// <summary>The visible nodes in display order (descending into expanded nodes).</summary>
		private List<UltraTreeNode> GetDisplayedRows()
		{
			List<UltraTreeNode> rows = new List<UltraTreeNode>();
			this.AddDisplayedRows(this.nodes, rows);
			return rows;
		}

		private void AddDisplayedRows(TreeNodesCollection collection, List<UltraTreeNode> rows)
		{
			foreach (UltraTreeNode node in collection)
			{
				if (!node.Visible)
					continue;
				rows.Add(node);
				if (node.Expanded && node.HasNodes)
					this.AddDisplayedRows(node.Nodes, rows);
			}
		}

		private int TopIndex(List<UltraTreeNode> rows)
		{
			int index = this.topNode != null ? rows.IndexOf(this.topNode) : 0;
			return index < 0 ? 0 : index;
		}

		internal int GetItemHeight(UltraTreeNode node)
		{
			Override nodeOverride = node.OverrideIfAllocated;
			if (nodeOverride != null && nodeOverride.ItemHeight > 0)
				return nodeOverride.ItemHeight;
			Override collectionOverride = node.ParentNodesCollection != null ? node.ParentNodesCollection.OverrideIfAllocated : null;
			if (collectionOverride != null && collectionOverride.ItemHeight > 0)
				return collectionOverride.ItemHeight;
			if (this.Override.ItemHeight > 0)
				return this.Override.ItemHeight;
			return this.Font.Height + 4;
		}

		internal bool HasCheckBox(UltraTreeNode node)
		{
			Override nodeOverride = node.OverrideIfAllocated;
			if (nodeOverride != null && nodeOverride.NodeStyle != NodeStyle.Default)
				return nodeOverride.NodeStyle == NodeStyle.CheckBox;
			Override collectionOverride = node.ParentNodesCollection != null ? node.ParentNodesCollection.OverrideIfAllocated : null;
			if (collectionOverride != null && collectionOverride.NodeStyle != NodeStyle.Default)
				return collectionOverride.NodeStyle == NodeStyle.CheckBox;
			return this.Override.NodeStyle == NodeStyle.CheckBox;
		}

		internal int CheckBoxWidthResolved(UltraTreeNode node)
		{
			return this.HasCheckBox(node) ? CheckBoxWidth : 0;
		}

		/// <summary>Left edge of a node's text: after the indentation, the expansion indicator and the check box.</summary>
		internal int GetTextLeft(UltraTreeNode node, Rectangle nodeRect)
		{
			return nodeRect.Left + this.IndentResolved * (node.Level + 1) + this.CheckBoxWidthResolved(node);
		}

		internal TreeNodeUIElement GetNodeElement(UltraTreeNode node)
		{
			return this.EnsureLayout().NodeElements.Find(e => e.Node == node);
		}

		/// <summary>The node whose row contains the point (client coordinates), or null.</summary>
		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			TreeNodeUIElement element = this.EnsureLayout().NodeElements.Find(e => e.Rect.Contains(point));
			return element != null ? element.Node : null;
		}

		internal void BringNodeIntoView(UltraTreeNode node)
		{
			List<UltraTreeNode> rows = this.GetDisplayedRows();
			int index = rows.IndexOf(node);
			if (index < 0)
				return;
			int top = this.TopIndex(rows);
			if (index < top)
			{
				this.topNode = node;
				this.DirtyLayout();
				return;
			}
			int available = this.ClientSize.Height;
			int used = 0;
			for (int i = index; i >= top; i--)
			{
				used += this.GetItemHeight(rows[i]);
				if (used > available && i < index)
				{
					this.topNode = rows[i + 1];
					this.DirtyLayout();
					return;
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.controlElement != null)
				this.controlElement.Rect = this.ClientRectangle;
			this.DirtyLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.controlElement != null)
			{
				this.controlElement.Dispose();
				this.controlElement = null;
			}
			base.Dispose(disposing);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			this.DirtyLayout();
		}

		#endregion // Layout and elements

		#region Painting and input

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.EnsureLayout();
			this.ControlUIElement.Draw(e.Graphics);
		}

		/// <summary>Whether a selected node shows as selected.</summary>
		internal bool ShowsSelection
		{
			get { return this.Focused || !this.hideSelection; }
		}

		/// <summary>Called by a node's element when it takes a left press: activates and selects the node and
		/// starts watching for a drag.</summary>
		internal void OnNodePressed(UltraTreeNode node, Point location)
		{
			this.ActiveNode = node;
			node.Selected = true;
			this.mouseDownNode = node;
			this.mouseDownPoint = location;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!this.Focused && this.CanFocus)
				this.Focus();
			this.mouseDownNode = null;
			this.EnsureLayout();
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.mouseDownNode == null || (e.Button & MouseButtons.Left) == 0)
				return;
			Size dragSize = SystemInformation.DragSize;
			if (Math.Abs(e.X - this.mouseDownPoint.X) < dragSize.Width && Math.Abs(e.Y - this.mouseDownPoint.Y) < dragSize.Height)
				return;
			UltraTreeNode node = this.mouseDownNode;
			this.mouseDownNode = null;
			if (node.Selected && this.SelectionDragStart != null && this.eventManager.IsEnabled(TreeEventIds.SelectionDragStart))
				this.SelectionDragStart(this, EventArgs.Empty);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.mouseDownNode = null;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Point point = this.PointToClient(Control.MousePosition);
			if (this.UIElement.ElementFromPoint(point) is PreNodeAreaUIElement)
				return;
			UltraTreeNode node = this.GetNodeFromPoint(point);
			if (node != null && node.HasNodes)
				node.Expanded = !node.Expanded;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			List<UltraTreeNode> rows = this.GetDisplayedRows();
			if (rows.Count == 0)
				return;
			int index = this.TopIndex(rows) - Math.Sign(e.Delta) * 3;
			this.topNode = rows[Math.Max(0, Math.Min(index, rows.Count - 1))];
			this.DirtyLayout();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			List<UltraTreeNode> rows = this.GetDisplayedRows();
			if (rows.Count == 0)
				return;
			UltraTreeNode node = this.activeNode;
			int index = node != null ? rows.IndexOf(node) : -1;
			UltraTreeNode target = null;
			switch (e.KeyCode)
			{
				case Keys.Up:
					target = rows[Math.Max(0, index - 1)];
					break;
				case Keys.Down:
					target = rows[Math.Min(rows.Count - 1, index + 1)];
					break;
				case Keys.Home:
					target = rows[0];
					break;
				case Keys.End:
					target = rows[rows.Count - 1];
					break;
				case Keys.Left:
					if (node != null && node.Expanded && node.HasNodes)
						node.Expanded = false;
					else if (node != null)
						target = node.Parent;
					break;
				case Keys.Right:
					if (node != null && node.HasNodes)
						node.Expanded = true;
					break;
				case Keys.Space:
					if (node != null && this.HasCheckBox(node))
					{
						node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
						e.Handled = true;
					}
					break;
			}
			if (target != null)
			{
				this.ActiveNode = target;
				target.Selected = true;
				target.BringIntoView();
				e.Handled = true;
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			this.Invalidate();
		}

		#endregion // Painting and input
	}
}
