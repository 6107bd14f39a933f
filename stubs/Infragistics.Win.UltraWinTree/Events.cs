// Stand-in for a part of the suite's Infragistics.Win.UltraWinTree namespace (events and their manager),
// which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public class NodeEventArgs : EventArgs
	{
		private readonly UltraTreeNode node;

		public NodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode
		{
			get { return this.node; }
		}
	}

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		private readonly UltraTreeNode node;

		public CancelableNodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode
		{
			get { return this.node; }
		}
	}

	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

	/// <summary>Raised before a node's check state changes; <see cref="NewValue"/> may be changed.</summary>
	public class BeforeCheckEventArgs : CancelableNodeEventArgs
	{
		private CheckState newValue;

		public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) : base(node)
		{
			this.newValue = newValue;
		}

		public CheckState NewValue
		{
			get { return this.newValue; }
			set { this.newValue = value; }
		}
	}

	public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);

	public class SelectEventArgs : EventArgs
	{
		private readonly SelectedNodesCollection newSelections;

		public SelectEventArgs(SelectedNodesCollection newSelections)
		{
			this.newSelections = newSelections;
		}

		/// <summary>The selected nodes after the change.</summary>
		public SelectedNodesCollection NewSelections
		{
			get { return this.newSelections; }
		}
	}

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>Identifies the tree's events for <see cref="TreeEventManager"/>.</summary>
	public enum TreeEventIds
	{
		AfterActivate,
		AfterCheck,
		AfterCollapse,
		AfterExpand,
		AfterSelect,
		BeforeCheck,
		BeforeCollapse,
		SelectionDragStart
	}

	/// <summary>Enables and disables the tree's events; a disabled event is not raised.</summary>
	public class TreeEventManager
	{
		private readonly HashSet<TreeEventIds> disabled = new HashSet<TreeEventIds>();

		internal TreeEventManager()
		{
		}

		public void SetEnabled(TreeEventIds eventId, bool enabled)
		{
			if (enabled)
				this.disabled.Remove(eventId);
			else
				this.disabled.Add(eventId);
		}

		public bool IsEnabled(TreeEventIds eventId)
		{
			return !this.disabled.Contains(eventId);
		}
	}
}
