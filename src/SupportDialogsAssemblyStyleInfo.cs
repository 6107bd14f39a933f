namespace Infragistics.Win.SupportDialogs
{
	/// <summary>
	/// The assembly's style information: its namespace anchors the names of the toolbox bitmaps
	/// (ToolboxBitmaps.CLR2.*.png); the roles and custom properties it publishes are those of <see cref="StyleUtils"/>.
	/// </summary>
	internal sealed class SupportDialogsAssemblyStyleInfo
	{
		/// <summary>
		/// The only constructor is private, so no instance can be made outside this class.
		/// </summary>
		private SupportDialogsAssemblyStyleInfo() { }
	}
}
