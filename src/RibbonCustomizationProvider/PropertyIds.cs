#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// Contains a list of IDs each representing a <see cref="RibbonCustomizationProvider"/> <b>Properties</b>.
	/// </summary>
	/// <seealso cref="RibbonCustomizationProvider.GetProperty"/>
	/// <seealso cref="RibbonCustomizationProvider.SetProperty"/>
	public enum PropertyIds
	{
		/// <summary>
		/// Identifies the <see cref="RibbonCustomizationProvider.AllowQATCustomization">AllowQATCustomization</see>.
		/// </summary>
		AllowQATCustomization = 0,
		/// <summary>
		/// Identifies the <see cref="RibbonCustomizationProvider.AllowRibbonCustomization">AllowRibbonCustomization</see>.
		/// </summary>
		AllowRibbonCustomization = 1,
		/// <summary>
		/// Identifies the <see cref="RibbonCustomizationProvider.DefaultSerializationFormat">DefaultSerializationFormat</see>.
		/// </summary>
		DefaultSerializationFormat = 2,
		/// <summary>
		/// Identifies the <see cref="RibbonCustomizationProvider.ShowApplicationMenuCommands">ShowApplicationMenuCommands</see>.
		/// </summary>
		ShowApplicationMenuCommands = 3,
		/// <summary>
		/// Identifies the <see cref="RibbonCustomizationProvider.StockItemModificationOptions">StockItemModificationOptions</see>.
		/// </summary>
		StockItemModificationOptions = 4,
		/// <summary>
		/// Identifies the <b>ToolbarsManager</b> property.
		/// </summary>
		/// <seealso cref="RibbonCustomizationProvider.ToolbarsManager"/>
		ToolbarsManager = 5
	}

	
}
