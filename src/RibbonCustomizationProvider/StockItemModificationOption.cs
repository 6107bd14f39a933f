#region Using directives 

using System;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Specifies the actions that are permitted on stock ribbon items.
    /// </summary>
    [Flags]
    public enum StockItemModificationOption
    {
        /// <summary>
        /// No actions are not permitted on any stock ribbon items.
        /// </summary>
        None = 0,

        /// <summary>
        /// Stock ribbon tabs can be removed from the target ribbon.
        /// </summary>
        AllowTabRemove = 1 << 0,

        /// <summary>
        /// Stock ribbon tabs can be modified are modifiable.
        /// </summary>
        AllowTabModify = 1 << 1,

        /// <summary>
        /// Stock ribbon tabs can be shown or hidden.
        /// </summary>
        AllowTabShowHide = 1 << 2,

        /// <summary>
        /// Stock ribbon tabs can be re-positioned from within the <see cref="RibbonCustomizationProvider"/> dialog.
        /// </summary>
        AllowTabReposition = 1 << 3,

        /// <summary>
        /// Groups can be added to OOTB main ribbon tabs.
        /// </summary>
        AllowTabAddGroups = 1 << 4,

        /// <summary>
        /// Contextual tabs can be moved from one contextual group to another and they can be moved in and out of contextual groups.
        /// </summary>
        AllowTabChangeContextualGroup = 1 << 5,

        /// <summary>
        /// Stock ribbon groups can be removed.
        /// </summary>
        AllowGroupRemove = 1 << 6,

        /// <summary>
        /// Stock ribbon groups can be modified.
        /// </summary>
        AllowGroupModify = 1 << 7,

        /// <summary>
        /// Stock ribbon groups can be shown or hidden.
        /// </summary>
        AllowGroupShowHide = 1 << 8,

        /// <summary>
        /// Stock ribbon groups can be re-positioned
        /// </summary>
        AllowGroupReposition = 1 << 9,

        /// <summary>
        /// Stock ribbon groups can have tools added to them (Allowed to group on main tabs only).
        /// </summary>
        AllowGroupAddTools = 1 << 10,

        /// <summary>
        /// Stock ribbon tools can be removed.
        /// </summary>
        AllowToolRemove = 1 << 11,

        /// <summary>
        /// Stock ribbon tools can be modified.
        /// </summary>
        AllowToolModify = 1 << 12,

        /// <summary>
        /// Stock ribbon tools can be shown or hidden..
        /// </summary>
        AllowToolShowHide = 1 << 13,

        /// <summary>
        /// Stock ribbon tools can be re-positioned.
        /// </summary>
        AllowToolReposition = 1 << 14,

        /// <summary>
        /// All actions are allowed on the ribbon.
        /// </summary>
        All = 
            AllowTabRemove
            | AllowTabModify
            | AllowTabShowHide
            | AllowTabReposition
            | AllowTabAddGroups
            | AllowTabChangeContextualGroup
            | AllowGroupRemove
            | AllowGroupModify
            | AllowGroupShowHide
            | AllowGroupReposition
            | AllowGroupAddTools
            | AllowToolRemove
            | AllowToolModify
            | AllowToolShowHide
            | AllowToolReposition,
    }
}
