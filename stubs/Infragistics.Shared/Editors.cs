// Stand-in for the design-time editors of the suite's Infragistics.Shared assembly, which can't be had here;
// written only from how this project's code calls them (as Editor attribute types).
using System;
using System.Drawing.Design;

namespace Infragistics.Shared
{
	/// <summary>Design-time editor of a component's About property; shows nothing here.</summary>
	public class AboutDialogEditor : UITypeEditor
	{
	}

	/// <summary>Design-time editor of a flags enum property; edits nothing here.</summary>
	public class FlagsEnumUITypeEditor : UITypeEditor
	{
	}
}
