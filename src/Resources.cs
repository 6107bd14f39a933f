namespace Infragistics.Win.SupportDialogs
{
	/// <summary>
	/// Anchors the names of the resources in the Infragistics.Win.SupportDialogs namespace
	/// (see DesignerUtilities.GetImageFromResourse).
	/// </summary>
	internal sealed class Resources
	{
		/// <summary>
		/// The constructor is private, so this type only anchors the resource names and is never
		/// created.
		/// </summary>
		private Resources() { }
	}
}
