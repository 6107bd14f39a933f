#region Using directives 


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Represents the method that will handle the
	/// <see cref="FilterUIProviderMenuTool.AfterMenuPopulate"/> event
	/// of a <see cref="FilterUIProviderMenuTool"/>.
	/// </summary>
	/// <seealso cref="FilterUIProviderMenuTool.AfterMenuPopulate"/>
	public delegate void AfterMenuPopulateEventHandler(object sender, AfterMenuPopulateEventArgs e);

}
