// Stand-in for a part of the suite's Infragistics.Win.UltraWinTree namespace (nodes, node collections, overrides),
// which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>A node of an <see cref="UltraTree"/>. The project subclasses it.</summary>
	[Serializable]
	public class UltraTreeNode : Infragistics.Shared.KeyedSubObjectBase, ISerializable
	{
		private string text;
		private CheckState checkedState;
		private bool expanded;
		private bool selected;
		private bool visible = true;
		[NonSerialized] private TreeNodesCollection nodes;
		[NonSerialized] private TreeNodesCollection parentNodesCollection;
		[NonSerialized] private Override nodeOverride;

		public UltraTreeNode()
		{
		}

		public UltraTreeNode(string key) : base(key)
		{
		}

		public UltraTreeNode(string key, string text) : base(key)
		{
			this.text = text;
		}

		protected UltraTreeNode(SerializationInfo info, StreamingContext context) : base(info.GetString("Key"))
		{
			this.text = info.GetString("Text");
			this.checkedState = (CheckState)info.GetInt32("CheckedState");
			this.expanded = info.GetBoolean("Expanded");
			this.visible = info.GetBoolean("Visible");
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Key", this.Key);
			info.AddValue("Text", this.Text);
			info.AddValue("CheckedState", (int)this.checkedState);
			info.AddValue("Expanded", this.expanded);
			info.AddValue("Visible", this.visible);
		}

		public string Text
		{
			get { return this.text ?? string.Empty; }
			set
			{
				this.text = value;
				this.DirtyTree();
			}
		}

		/// <summary>The child nodes.</summary>
		public TreeNodesCollection Nodes
		{
			get
			{
				if (this.nodes == null)
					this.nodes = new TreeNodesCollection(null, this);
				return this.nodes;
			}
		}

		public bool HasNodes
		{
			get { return this.nodes != null && this.nodes.Count > 0; }
		}

		public bool HasVisibleNodes
		{
			get
			{
				if (this.nodes != null)
				{
					foreach (UltraTreeNode node in this.nodes)
					{
						if (node.Visible)
							return true;
					}
				}
				return false;
			}
		}

		/// <summary>The collection holding this node, or null.</summary>
		public TreeNodesCollection ParentNodesCollection
		{
			get { return this.parentNodesCollection; }
		}

		internal void SetParentNodesCollection(TreeNodesCollection collection)
		{
			this.parentNodesCollection = collection;
		}

		public UltraTreeNode Parent
		{
			get { return this.parentNodesCollection != null ? this.parentNodesCollection.ParentNode : null; }
		}

		/// <summary>The tree the node is in, or null.</summary>
		public UltraTree Control
		{
			get { return this.parentNodesCollection != null ? this.parentNodesCollection.Control : null; }
		}

		public int Index
		{
			get { return this.parentNodesCollection != null ? this.parentNodesCollection.IndexOf(this) : -1; }
		}

		public int Level
		{
			get
			{
				UltraTreeNode parent = this.Parent;
				return parent != null ? parent.Level + 1 : 0;
			}
		}

		public string FullPath
		{
			get
			{
				UltraTree tree = this.Control;
				string separator = tree != null ? tree.PathSeparator : "\\";
				string path = this.Text;
				for (UltraTreeNode node = this.Parent; node != null; node = node.Parent)
					path = node.Text + separator + path;
				return path;
			}
		}

		/// <summary>The node's own override, created on first use.</summary>
		public Override Override
		{
			get
			{
				if (this.nodeOverride == null)
				{
					this.nodeOverride = new Override();
					this.nodeOverride.Changed = this.DirtyTree;
				}
				return this.nodeOverride;
			}
		}

		internal Override OverrideIfAllocated
		{
			get { return this.nodeOverride; }
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				this.DirtyTree();
			}
		}

		/// <summary>Setting it raises BeforeCollapse (cancelable) and AfterCollapse, or AfterExpand, when the node is in a tree.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value)
					return;
				UltraTree tree = this.Control;
				if (tree != null && !tree.OnBeforeExpandedChange(this, value))
					return;
				this.expanded = value;
				if (tree != null)
					tree.OnAfterExpandedChange(this, value);
			}
		}

		/// <summary>Setting it raises BeforeCheck (which may change the new value or cancel), then AfterCheck,
		/// unless they were disabled through the tree's EventManager.</summary>
		public CheckState CheckedState
		{
			get { return this.checkedState; }
			set
			{
				if (this.checkedState == value)
					return;
				UltraTree tree = this.Control;
				if (tree != null)
				{
					BeforeCheckEventArgs e = new BeforeCheckEventArgs(this, value);
					tree.RaiseBeforeCheck(e);
					if (e.Cancel || e.NewValue == this.checkedState)
						return;
					value = e.NewValue;
				}
				this.checkedState = value;
				if (tree != null)
				{
					tree.RaiseAfterCheck(this);
					tree.Invalidate();
				}
			}
		}

		/// <summary>Whether the node is selected; can be set before the node is in a tree.</summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				UltraTree tree = this.Control;
				if (tree != null)
					tree.SetNodeSelected(this, value);
				else
					this.selected = value && this.IsSelectable;
			}
		}

		internal void SetSelectedFlag(bool value)
		{
			this.selected = value;
		}

		public virtual bool IsSelectable
		{
			get { return true; }
		}

		/// <summary>The element of the node while it is displayed, otherwise null.</summary>
		public TreeNodeUIElement UIElement
		{
			get
			{
				UltraTree tree = this.Control;
				return tree != null ? tree.GetNodeElement(this) : null;
			}
		}

		/// <summary>Width of the node's text in the tree's font.</summary>
		public int TextWidth
		{
			get
			{
				UltraTree tree = this.Control;
				Font font = tree != null ? tree.Font : System.Windows.Forms.Control.DefaultFont;
				return TextRenderer.MeasureText(this.Text, font).Width;
			}
		}

		/// <summary>The previous node in display order that is visible: the last displayed descendant of the
		/// nearest visible previous sibling, or else the parent.</summary>
		public UltraTreeNode PrevVisibleNode
		{
			get
			{
				if (this.parentNodesCollection == null)
					return null;
				for (int i = this.Index - 1; i >= 0; i--)
				{
					UltraTreeNode sibling = this.parentNodesCollection[i];
					if (sibling.Visible)
						return sibling.LastDisplayedDescendant();
				}
				return this.Parent;
			}
		}

		private UltraTreeNode LastDisplayedDescendant()
		{
			if (this.expanded && this.nodes != null)
			{
				for (int i = this.nodes.Count - 1; i >= 0; i--)
				{
					if (this.nodes[i].Visible)
						return this.nodes[i].LastDisplayedDescendant();
				}
			}
			return this;
		}

		public UltraTreeNode GetSibling(NodePosition position)
		{
			if (this.parentNodesCollection == null)
				return null;
			int index = this.Index + (position == NodePosition.Next ? 1 : -1);
			return index >= 0 && index < this.parentNodesCollection.Count ? this.parentNodesCollection[index] : null;
		}

		/// <summary>Removes the node from its collection.</summary>
		public void Remove()
		{
			if (this.parentNodesCollection != null)
				this.parentNodesCollection.Remove(this);
		}

		/// <summary>Removes the node from its collection, then inserts it into <paramref name="nodes"/> at
		/// <paramref name="index"/> (counted after the removal).</summary>
		public void Reposition(TreeNodesCollection nodes, int index)
		{
			UltraTree oldTree = this.Control;
			if (this.parentNodesCollection != null)
				this.parentNodesCollection.RemoveFromList(this);
			this.parentNodesCollection = null;
			nodes.InsertNode(Math.Max(0, Math.Min(index, nodes.Count)), this, oldTree);
		}

		/// <summary>Expands the ancestors and scrolls the node into the displayed rows.</summary>
		public void BringIntoView()
		{
			for (UltraTreeNode node = this.Parent; node != null; node = node.Parent)
				node.Expanded = true;
			UltraTree tree = this.Control;
			if (tree != null)
				tree.BringNodeIntoView(this);
		}

		private void DirtyTree()
		{
			UltraTree tree = this.Control;
			if (tree != null)
				tree.DirtyLayout();
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	/// <summary>Where a sibling lies relative to a node.</summary>
	public enum NodePosition
	{
		Next,
		Previous
	}

	/// <summary>A keyed collection of nodes: the tree's root nodes or a node's children.</summary>
	public class TreeNodesCollection : IEnumerable
	{
		private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
		private readonly UltraTree tree;
		private readonly UltraTreeNode parentNode;
		private Override collectionOverride;

		internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
		{
			this.tree = tree;
			this.parentNode = parentNode;
		}

		/// <summary>The node owning the collection, or null for the root nodes.</summary>
		public UltraTreeNode ParentNode
		{
			get { return this.parentNode; }
		}

		/// <summary>The tree the collection is in, or null.</summary>
		public UltraTree Control
		{
			get { return this.parentNode != null ? this.parentNode.Control : this.tree; }
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UltraTreeNode this[int index]
		{
			get { return this.list[index]; }
		}

		/// <summary>The node with that key; throws if there is none.</summary>
		public UltraTreeNode this[string key]
		{
			get
			{
				int index = this.IndexOf(key);
				if (index < 0)
					throw new ArgumentException("No node has the key '" + key + "'.", "key");
				return this.list[index];
			}
		}

		/// <summary>The override of the nodes in this collection, created on first use.</summary>
		public Override Override
		{
			get
			{
				if (this.collectionOverride == null)
				{
					this.collectionOverride = new Override();
					this.collectionOverride.Changed = this.OnOverrideChanged;
				}
				return this.collectionOverride;
			}
		}

		internal Override OverrideIfAllocated
		{
			get { return this.collectionOverride; }
		}

		public void ResetOverride()
		{
			if (this.collectionOverride != null)
			{
				this.collectionOverride.Changed = null;
				this.collectionOverride = null;
				this.OnOverrideChanged();
			}
		}

		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			this.Add(node);
			return node;
		}

		public void Add(UltraTreeNode node)
		{
			this.Insert(this.list.Count, node);
		}

		public void Insert(int index, UltraTreeNode node)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			UltraTree oldTree = node.Control;
			if (node.ParentNodesCollection != null)
			{
				node.ParentNodesCollection.RemoveFromList(node);
				node.SetParentNodesCollection(null);
			}
			this.InsertNode(Math.Max(0, Math.Min(index, this.list.Count)), node, oldTree);
		}

		internal void InsertNode(int index, UltraTreeNode node, UltraTree oldTree)
		{
			if (this.IsSorted)
				index = this.SortedInsertIndex(node);
			this.list.Insert(index, node);
			node.SetParentNodesCollection(this);
			UltraTree newTree = this.Control;
			if (oldTree != newTree)
			{
				if (oldTree != null)
					oldTree.OnNodeDetached(node);
				if (newTree != null)
					newTree.OnNodeAttached(node);
			}
			if (newTree != null)
				newTree.DirtyLayout();
		}

		public void Remove(UltraTreeNode node)
		{
			if (node == null || node.ParentNodesCollection != this)
				return;
			UltraTree tree = this.Control;
			this.RemoveFromList(node);
			node.SetParentNodesCollection(null);
			if (tree != null)
			{
				tree.OnNodeDetached(node);
				tree.DirtyLayout();
			}
		}

		public void RemoveAt(int index)
		{
			this.Remove(this.list[index]);
		}

		internal void RemoveFromList(UltraTreeNode node)
		{
			this.list.Remove(node);
		}

		public void Clear()
		{
			UltraTree tree = this.Control;
			UltraTreeNode[] nodes = this.list.ToArray();
			this.list.Clear();
			foreach (UltraTreeNode node in nodes)
			{
				node.SetParentNodesCollection(null);
				if (tree != null)
					tree.OnNodeDetached(node);
			}
			if (tree != null)
				tree.DirtyLayout();
		}

		public int IndexOf(UltraTreeNode node)
		{
			return this.list.IndexOf(node);
		}

		public int IndexOf(string key)
		{
			if (string.IsNullOrEmpty(key))
				return -1;
			for (int i = 0; i < this.list.Count; i++)
			{
				if (this.list[i].Key == key)
					return i;
			}
			return -1;
		}

		public bool Contains(UltraTreeNode node)
		{
			return node != null && this.list.Contains(node);
		}

		public bool Exists(string key)
		{
			return this.IndexOf(key) >= 0;
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.ToArray().GetEnumerator();
		}

		#region Sorting

		private bool IsSorted
		{
			get { return this.ResolveSortType() != SortType.Default; }
		}

		private SortType ResolveSortType()
		{
			if (this.collectionOverride != null && this.collectionOverride.Sort != SortType.Default)
				return this.collectionOverride.Sort;
			UltraTree tree = this.Control;
			return tree != null ? tree.Override.Sort : SortType.Default;
		}

		private IComparer ResolveSortComparer()
		{
			if (this.collectionOverride != null && this.collectionOverride.SortComparer != null)
				return this.collectionOverride.SortComparer;
			UltraTree tree = this.Control;
			if (tree != null && tree.Override.SortComparer != null)
				return tree.Override.SortComparer;
			return TextComparer.Instance;
		}

		private int SortedInsertIndex(UltraTreeNode node)
		{
			IComparer comparer = this.ResolveSortComparer();
			int index = this.list.Count;
			while (index > 0 && comparer.Compare(this.list[index - 1], node) > 0)
				index--;
			return index;
		}

		/// <summary>Sorts the nodes (stably) when a sort is in effect; called when the sort settings change.</summary>
		internal void ApplySort()
		{
			if (!this.IsSorted || this.list.Count < 2)
				return;
			IComparer comparer = this.ResolveSortComparer();
			UltraTreeNode[] sorted = this.list.ToArray();
			for (int i = 1; i < sorted.Length; i++)
			{
				UltraTreeNode node = sorted[i];
				int j = i;
				while (j > 0 && comparer.Compare(sorted[j - 1], node) > 0)
				{
					sorted[j] = sorted[j - 1];
					j--;
				}
				sorted[j] = node;
			}
			this.list.Clear();
			this.list.AddRange(sorted);
		}

		internal void ApplySortRecursive()
		{
			this.ApplySort();
			foreach (UltraTreeNode node in this.list)
			{
				if (node.HasNodes)
					node.Nodes.ApplySortRecursive();
			}
		}

		private void OnOverrideChanged()
		{
			this.ApplySort();
			UltraTree tree = this.Control;
			if (tree != null)
				tree.DirtyLayout();
		}

		private sealed class TextComparer : IComparer
		{
			internal static readonly TextComparer Instance = new TextComparer();

			public int Compare(object x, object y)
			{
				return string.Compare(((UltraTreeNode)x).Text, ((UltraTreeNode)y).Text, StringComparison.CurrentCulture);
			}
		}

		#endregion // Sorting
	}

	/// <summary>The selected nodes of a tree (or a snapshot of them in <see cref="SelectEventArgs"/>).</summary>
	public class SelectedNodesCollection : IEnumerable
	{
		private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();

		internal SelectedNodesCollection()
		{
		}

		internal SelectedNodesCollection(IEnumerable<UltraTreeNode> nodes)
		{
			this.list.AddRange(nodes);
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UltraTreeNode this[int index]
		{
			get { return this.list[index]; }
		}

		public bool Contains(UltraTreeNode node)
		{
			return this.list.Contains(node);
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.ToArray().GetEnumerator();
		}

		internal List<UltraTreeNode> List
		{
			get { return this.list; }
		}
	}

	/// <summary>Settings for a tree, a node collection or a node; unset values defer to the next level.</summary>
	public class Override : Infragistics.Shared.SubObjectBase
	{
		private int itemHeight = -1;
		private AppearanceBase nodeAppearance;
		private UIElementBorderStyle borderStyleNode = UIElementBorderStyle.Default;
		private ShowExpansionIndicator showExpansionIndicator = ShowExpansionIndicator.Default;
		private SelectType selectionType = SelectType.Default;
		private NodeStyle nodeStyle = NodeStyle.Default;
		private IComparer sortComparer;
		private SortType sort = SortType.Default;

		[NonSerialized] internal Action Changed;

		public Override()
		{
		}

		/// <summary>Height of a node's row; -1 means not set.</summary>
		public int ItemHeight
		{
			get { return this.itemHeight; }
			set { this.itemHeight = value; this.OnChanged(); }
		}

		public AppearanceBase NodeAppearance
		{
			get
			{
				if (this.nodeAppearance == null)
					this.nodeAppearance = new Infragistics.Win.Appearance();
				return this.nodeAppearance;
			}
			set { this.nodeAppearance = value; this.OnChanged(); }
		}

		public UIElementBorderStyle BorderStyleNode
		{
			get { return this.borderStyleNode; }
			set { this.borderStyleNode = value; this.OnChanged(); }
		}

		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get { return this.showExpansionIndicator; }
			set { this.showExpansionIndicator = value; this.OnChanged(); }
		}

		public SelectType SelectionType
		{
			get { return this.selectionType; }
			set { this.selectionType = value; this.OnChanged(); }
		}

		public NodeStyle NodeStyle
		{
			get { return this.nodeStyle; }
			set { this.nodeStyle = value; this.OnChanged(); }
		}

		/// <summary>Compares two nodes when <see cref="Sort"/> is in effect; null compares the texts.</summary>
		public IComparer SortComparer
		{
			get { return this.sortComparer; }
			set { this.sortComparer = value; this.OnChanged(); }
		}

		public SortType Sort
		{
			get { return this.sort; }
			set { this.sort = value; this.OnChanged(); }
		}

		private void OnChanged()
		{
			Action changed = this.Changed;
			if (changed != null)
				changed();
		}
	}

	public enum SortType
	{
		Default,
		Ascending
	}

	public enum SelectType
	{
		Default,
		None,
		Single
	}

	public enum NodeStyle
	{
		Default,
		CheckBox
	}

	public enum ShowExpansionIndicator
	{
		Default,
		CheckOnDisplay,
		CheckOnExpand
	}

	public enum ScrollBounds
	{
		Default,
		ScrollToFill
	}

	public enum UltraTreeDisplayStyle
	{
		Standard,
		WindowsVista
	}
}
