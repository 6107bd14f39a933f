/*
 * Records a target position for a tree node: a TreeNodesCollection and an index in it, where -1
 * means the end of the collection. NewParentNode derives the owning node from that collection, and
 * disposal drops the collection reference.
 */
#region Infragistics Namespaces

	using Infragistics.Win.UltraWinTree;
	using Infragistics.Shared;

#endregion // Infragistics Namespaces

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    internal class RibbonItemNodePositionInfo : DisposableObject
    {
		#region Member Variables

		private TreeNodesCollection newParentNodesCollection = null;
		 
		 // the default is -1 to indicate the end of the nodes collection
		private int  newPositionIndex= -1;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Leaves the collection null and the index at -1, so NewParentNode returns null until a
		/// collection is assigned.
		/// </summary>
		internal RibbonItemNodePositionInfo(){}

		internal RibbonItemNodePositionInfo( TreeNodesCollection parentsNodesCollection,
											 int index )
		{
			this.newParentNodesCollection = parentsNodesCollection;
			this.newPositionIndex         = index;
		}

		#endregion

        #region OnDispose
		protected override void OnDispose()
		{
			if ( this.newParentNodesCollection != null )
				this.newParentNodesCollection = null;

		}		
		#endregion

		#region Properties

		internal TreeNodesCollection NewParentNodesCollection
		{ 
			get { return this.newParentNodesCollection; }
			set { this.newParentNodesCollection = value; }
		}

		internal RibbonItemTreeNodeBase NewParentNode
		{ 
			get 
			{
				if ( null == this.newParentNodesCollection )
					return null;

				// Also yields null when the collection's ParentNode is null or is not a
				// RibbonItemTreeNodeBase.
				return this.newParentNodesCollection.ParentNode as RibbonItemTreeNodeBase;
			}
		}

		internal int    NewPositionIndex
		{ 
			get { return this.newPositionIndex; }
			set { this.newPositionIndex = value; }
		}

		#endregion
    }
}
