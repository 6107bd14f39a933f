#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Represents the method that will handle the
	/// <see cref="UltraDropDownFilterProvider.ButtonToolClick"/> event
	/// of a <see cref="UltraDropDownFilterProvider"/>.
	/// </summary>
	/// <seealso cref="UltraDropDownFilterProvider.ButtonToolClick"/>
	public delegate void ButtonToolClickEventHandler(object sender, ButtonToolClickEventArgs e);

}
