#region Using directives 

using System;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{

	/// <summary>
	/// Enum specifying the property identifiers used when dealing with the
	/// <see cref="UltraDropDownFilterProvider.SetProperty"/> method.
	/// </summary>
	public enum PropertyIds
	{
		
		/// <summary>
		/// Identifies the <b>CancelAppearance</b> property.
		/// </summary>
		CancelAppearance = 0,
		
		/// <summary>
		/// Identifies the <b>CancelHotTrackAppearance</b> property.
		/// </summary>
		CancelHotTrackAppearance = 1,
		
		/// <summary>
		/// Identifies the <b>CancelPressedAppearance</b> property.
		/// </summary>
		CancelPressedAppearance = 2,
		
		/// <summary>
		/// Identifies the <b>CheckedAppearance</b> property.
		/// </summary>
		CheckedAppearance = 3,
		
		/// <summary>
		/// Identifies the <b>CreationFilter</b> property.
		/// </summary>
		CreationFilter = 4,
		
		/// <summary>
		/// Identifies the <b>DateHierarchyLevel</b> property.
		/// </summary>
		DateHierarchyLevel = 5,
		/// <summary>
		/// Identifies the <b>DrawFilter</b> property.
		/// </summary>
		DrawFilter = 6,
		
		/// <summary>
		/// Identifies the <b>DrawsFocusRect</b> property.
		/// </summary>
		DrawsFocusRect = 7,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorColor</b> property.
		/// </summary>
		ExpansionIndicatorColor = 8,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorImageCollapsed</b> property.
		/// </summary>
		ExpansionIndicatorImageCollapsed = 9,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorImageHotTacked</b> property.
		/// </summary>
		ExpansionIndicatorImageCollapsedHotTracked = 10,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorImageExpanded</b> property.
		/// </summary>
		ExpansionIndicatorImageExpanded = 11,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorImageHotTacked</b> property.
		/// </summary>
		ExpansionIndicatorImageExpandedHotTracked = 12,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorPadding</b> property.
		/// </summary>
		ExpansionIndicatorPadding = 13,
		
		/// <summary>
		/// Identifies the <b>ExpansionIndicatorSize</b> property.
		/// </summary>
		ExpansionIndicatorSize = 14,
		
		/// <summary>
		/// Identifies the <b>HideExpansionIndicators</b> property.
		/// </summary>
		HideExpansionIndicators = 15,
		
		/// <summary>
		/// Identifies the <b>HideSelection</b> property.
		/// </summary>
		HideSelection = 16,
		
		/// <summary>
		/// Identifies the <b>HotTrackAppearance</b> property.
		/// </summary>
		HotTrackAppearance = 17,
		
		/// <summary>
		/// Identifies the <b>IconAreaAppearance</b> property.
		/// </summary>
		IconAreaAppearance = 18,
		
		/// <summary>
		/// Identifies the <b>ImageList</b> property.
		/// </summary>
		ImageList = 19,
		
		/// <summary>
		/// Identifies the <b>ImageSize</b> property.
		/// </summary>
		ImageSize = 20,
		
		/// <summary>
		/// Identifies the <b>Indent</b> property.
		/// </summary>
		Indent = 21,
		
		/// <summary>
		/// Identifies the <b>MenuAppearance</b> property.
		/// </summary>
		MenuAppearance = 22,
		
		/// <summary>
		/// Identifies the <b>NodeConnectorColor</b> property.
		/// </summary>
		NodeConnectorColor = 23,
		
		/// <summary>
		/// Identifies the <b>OkAppearance</b> property.
		/// </summary>
		OkAppearance = 24,
		
		/// <summary>
		/// Identifies the <b>OkHotTrackAppearance</b> property.
		/// </summary>
		OkHotTrackAppearance = 25,
		
		/// <summary>
		/// Identifies the <b>OkPressedAppearance</b> property.
		/// </summary>
		OkPressedAppearance = 26,
		
		/// <summary>
		/// Identifies the <b>RightAlignedMenus</b> property.
		/// </summary>
		RightAlignedMenus = 27,
		
		/// <summary>
		/// Identifies the <b>ShowLines</b> property.
		/// </summary>
		ShowLines = 28,
		
		/// <summary>
		/// Identifies the <b>ShowOkCancel</b> property.
		/// </summary>
		ShowOkCancel = 29,
		
		/// <summary>
		/// Identifies the <b>ShowRootLines</b> property.
		/// </summary>
		ShowRootLines = 30,
		
		/// <summary>
		/// Identifies the <b>ToolAppearance</b> property.
		/// </summary>
		ToolAppearance = 31,
		
		/// <summary>
		/// Identifies the <b>TreeAppearance</b> property.
		/// </summary>
		TreeAppearance = 32,
		
		/// <summary>
		/// Identifies the <b>UseOsThemes</b> property.
		/// </summary>
		UseOsThemes = 33,
		
		/// <summary>
		/// Identifies the <b>ViewStyle</b> property.
		/// </summary>
		ViewStyle = 34,
		/// <summary>
		/// Identifies the <b>OperandListFilterBehavior</b> property.
		/// </summary>
		OperandListFilterBehavior = 35
	}
}
