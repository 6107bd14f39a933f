#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Specifies types of items that are available through the <see cref="RibbonCustomizationProvider"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
    public enum AvailableItemsType
    {
        /// <summary>
        /// Displays a standard list of commonly used commands.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note: </b> Currently this will display the same items as AllCommands.</p>
        /// </remarks>
        PopularCommands,

        /// <summary>
        /// Displays all available commands
        /// </summary>
		AllCommands,

        /// <summary>
        /// Displays the commands available in the <b>ApplicationMenu</b>.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note: </b> 
        /// The <see cref="RibbonCustomizationProvider.ShowApplicationMenuCommands"/> must be set to true in order to see the commands available in the <b>ApplicationMenu</b>.
        /// </p>
        /// </remarks>
        ApplicationMenuCommands,

        /// <summary>
        /// Displays all of the available main and tool tabs defined on the target ribbon.
        /// </summary>
        AllTabs,

        /// <summary>
        /// Displays the available main ribbon tabs defined on the target ribbon.
        /// </summary>
        MainTabs,

        /// <summary>
        /// Displays the available tool tabs defined on the target ribbon.
        /// </summary>
        ToolTabs,

        /// <summary>
        /// Displays all of the items on the <b>QuickAccessToolbar</b> 
        /// </summary>
        QAT,

        /// <summary>
        /// Displays all of the custom tabs and groups that can be added to the ribbon.
        /// </summary>
        CustomTabsAndGroups
    }
}
