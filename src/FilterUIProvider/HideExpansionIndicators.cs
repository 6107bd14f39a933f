#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    /// <summary>
    /// Specifies when expansion indicators should be hidden automatically. 
    /// </summary>
	/// <seealso cref="UltraDropDownFilterProvider.HideExpansionIndicators"/>
    /// <seealso cref="UltraDropDownFilterProvider.HideExpansionIndicators"/>
    public enum HideExpansionIndicators
    {
        /// <summary>
        /// Value will be obtained from the parents. HideExpansionIndicators = Never at the top-level.
        /// </summary>
        Default,

        /// <summary>
        /// Never hide expansion indicators.
        /// </summary>
        Never,

        /// <summary>
        /// Expansion indicators are hidden when the current node is not expanded and the tree loses focus.
        /// </summary>
        OnLostFocus,

        /// <summary>
        /// Expansion indicators are hidden when the current node is not expanded and the mouse leaves the tree.
        /// </summary>
        OnMouseLeave,

        /// <summary>
        /// Expansion indicators are hidden when the current node is not expanded, the tang loses focus and the mouse is not over the tree.
        /// </summary>
        OnLostFocusAndNotMouseOver
    }
}
