#region Using directives 

using System;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Enum used to determine the type of and its initial position in the actionbutton area.
	/// </summary>
	/// <seealso cref="PropertyIds.OkCancelLocation"/>
	/// <seealso cref="UltraDropDownFilterProvider.OkCancelLocation"/>
	public enum ActionButtonType
	{
		/// <summary>
		/// Initial position of the ok button if the <see cref="PropertyIds.OkCancelLocation"/>
		/// property is set to: TopLeft, BottomLeft
		/// </summary>
		Ok,
		
		/// <summary>
		/// Initial position of the cancel button if the <see cref="PropertyIds.OkCancelLocation"/>
		/// property is set to: TopRight, BottomRight
		/// </summary>
		Cancel,
	}

}
