#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Presently defines FilterUIProvider view styles that can be used to
	/// overrule the parent environment visual styles.
	/// </summary>
	/// <seealso cref="PropertyIds.ViewStyle"/>
	/// <seealso cref="UltraDropDownFilterProvider.ViewStyle"/>
	/// <seealso cref="UltraDropDownFilterProviderTreePopup.ViewStyle"/>
	public enum FilterUIProviderViewStyle
	{
		
		/// <summary>
		/// Uses the parent environment's appearance to paint the control's display.
		/// </summary>
		Default,
		
		/// <summary>
		/// Windows Classic Office 2000 Office 2000 theme.
		/// </summary>
		Office2000,
		
		/// <summary>
		/// Windows XP Office XP theme.
		/// </summary>
		OfficeXP,
		
		/// <summary>
		/// Windows XP Office 2003 theme.
		/// </summary>
		Office2003,

		/// <summary>
		/// Windows XP Office 2007 theme.
		/// </summary>
		Office2007,
		
		/// <summary>
		/// Windows Vista theme. This will be the same as Office2007 view style when windows vista glass theme is enabled.
		/// </summary>
		Vista,
		
		/// <summary>
		/// Visual Studio 2005 theme.
        /// </summary>
		VisualStudio2005


	}
}
