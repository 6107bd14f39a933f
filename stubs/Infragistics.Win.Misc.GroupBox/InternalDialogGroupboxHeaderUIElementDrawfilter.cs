// Stand-in for a part of the suite's Infragistics.Win.Misc.GroupBox namespace, which can't be had here;
// written only from how this project's code calls it.
using System;

namespace Infragistics.Win.Misc.GroupBox
{
	/// <summary>The draw filter of the dialogs' group box headers. Nothing is drawn here, so it filters no phase.</summary>
	public class InternalDialogGroupboxHeaderUIElementDrawfilter : IUIElementDrawFilter
	{
		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			return DrawPhase.None;
		}

		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			return false;
		}
	}
}
