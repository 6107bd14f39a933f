#region Using directives 

using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs
{
	/// <summary>
	/// Static class defining the various 
	/// UIRoleName(s) used by the assembly
	/// </summary>
	public static class SupportDialogsUIRoleName
	{
		#region Constants

		/// <summary>
		/// The UIRoleName associated with the area containing the action buttons
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public const string FilterProviderActionButtonArea = "FilterProviderActionButtonArea";

		/// <summary>
		/// The UIRoleName associated with an action button.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public const string FilterProviderActionButton = "FilterProviderActionButton";

        /// <summary>
        /// The UI Role name associated with the buttons that automatically appear on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeButton = "RibbonCustomizerTreeNodeButton";

        /// <summary>
        /// The UI Role name associated with the modify button that automatically appears on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeModifyButton = "RibbonCustomizerTreeNodeModifyButton";

        /// <summary>
        /// The UI Role name associated with the show/hide button that automatically appears on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeShowButton = "RibbonCustomizerTreeNodeShowButton";

        /// <summary>
        /// The UI Role name associated with the show/hide button that automatically appears on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeHideButton = "RibbonCustomizerTreeNodeHideButton";

        /// <summary>
        /// The UI Role name associated with the remove button that automatically appears on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeRemoveButton = "RibbonCustomizerTreeNodeRemoveButton";

        /// <summary>
        /// The UI Role name associated with the new group button that automatically appears on tree nodes of the target ribbon.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNodeNewGroupButton = "RibbonCustomizerTreeNodeNewGroupButton";

        /// <summary>
        /// The UI Role name associated with a ribbon item in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTreeNode = "RibbonCustomizerTreeNode";

        /// <summary>
        /// The UI Role name associated with a Context Node in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerContextTreeNode = "RibbonCustomizerContextTreeNode";

        /// <summary>
        /// The UI Role name associated with a RibbonTabNode in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerTabTreeNode = "RibbonCustomizerTabTreeNode";

        /// <summary>
        /// The UI Role name associated with a RibbonGroupNode in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerGroupTreeNode = "RibbonCustomizerGroupTreeNode";

        /// <summary>
        /// The UI Role name associated with a ToolNode in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerToolTreeNode = "RibbonCustomizerToolTreeNode";

        /// <summary>
        /// The UI Role name associated with a NewGroupNode in the ribbon item tree.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerNewGroupTreeNode = "RibbonCustomizerNewGroupTreeNode";

        /// <summary>
        /// The UI Role name associated with the grab handle in the title area of the customization dialog.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string RibbonCustomizerGrabHandle = "RibbonCustomizerGrabHandle";

        /// <summary>
        /// The UI Role name associated with the CustomizationControlBase control.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public const string CustomizationControlBase = "CustomizationControlBase";

		#endregion //Constants
	}
}
