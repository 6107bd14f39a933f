#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Represents the method that will handle the
	/// <see cref="FilterUIProviderMenuTool.BeforeMenuPopulate"/> event
	/// of a <see cref="FilterUIProviderMenuTool"/>.
	/// </summary>
	/// <seealso cref="FilterUIProviderMenuTool.BeforeMenuPopulate"/>
	public delegate void BeforeMenuPopulateEventHandler(object sender, BeforeMenuPopulateEventArgs e);

}
