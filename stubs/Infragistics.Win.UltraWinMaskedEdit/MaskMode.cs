// Stand-in for a part of the suite's Infragistics.Win.UltraWinMaskedEdit namespace, which can't be had here;
// written only from how this project's code calls it.
using System;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	// How masked text is given out: the column's MaskClipMode and the date editor's mask modes.
	public enum MaskMode
	{
		Raw, IncludeLiterals
	}
}
