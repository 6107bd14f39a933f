namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Specfies the <see cref="System.Type"/> of 
    /// node that is selected
    /// </summary>
    internal enum RibbonItemTreeNodeType
    {
        /// <summary>
        /// No node.
        /// </summary>
        None,

        /// <summary>
        /// A <see cref="RibbonItemTreeNodeClasses.ContextualTreeNode"/>
        /// </summary>
        ContextualNode,

        /// <summary>
        /// A <see cref="RibbonItemTreeNodeClasses.RibbonTabTreeNode"/>
        /// </summary>
        RibbonTabNode,

        /// <summary>
        /// A <see cref="RibbonItemTreeNodeClasses.RibbonGroupTreeNode"/>
        /// </summary>
        RibbonGroupNode,

        /// <summary>
        /// A <see cref="RibbonItemTreeNodeClasses.ToolTreeNode"/>
        /// </summary>
        ToolNode,

        /// <summary>
        /// A new group node.
        /// </summary>
        NewGroupNode,
    }
}
