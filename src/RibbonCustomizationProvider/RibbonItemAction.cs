#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Specifies the available actions that can be taken from within the <see cref="RibbonCustomizationProvider"/> dialog.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
    public enum RibbonItemAction
    {
        /// <summary>
        /// Invokes the modify dialog of the selected item if permitted.
        /// </summary>
        Modify,

        /// <summary>
        /// Shows the selected item if hidden and allowed.
        /// </summary>
        Show,

        /// <summary>
        /// Hides the selected item if it is not allowed to be removed.
        /// </summary>
        Hide,

        /// <summary>
        /// Removes the selected item if permitted.
        /// </summary>
        Remove,

        /// <summary>
        /// Creates a new group on the active tab if permitted.
        /// </summary>
        NewGroup,
    }

    
}
