#region Using directives 

using System;
using Infragistics.Win.UltraWinToolbars;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Specifies which ribbon action button is active.
    /// </summary>
    internal enum ActiveRibbonActionButton
    {
        /// <summary>
        /// No Ribbon Action button is active
        /// </summary>
        None,

        /// <summary>
        /// Modify tabs, groups or tools
        /// </summary>
        Modify,

        /// <summary>
        /// Shows or Hides tabs, groups or tools.
        /// </summary>
        ShowHide,

        /// <summary>
        /// Removes tabs, groups or tools
        /// </summary>
        Remove,

        /// <summary>
        /// Creates a new group on the active tab.
        /// </summary>
        NewGroup,
    }
}
