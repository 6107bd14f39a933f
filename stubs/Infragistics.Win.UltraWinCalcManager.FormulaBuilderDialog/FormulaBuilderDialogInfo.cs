// Stand-in for a part of the suite's Infragistics.Win.UltraWinCalcManager.FormulaBuilderDialog namespace, which can't be had here;
// written only from how this project's code calls it.
using System;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilderDialog
{
	public class FormulaBuilderDialogInfo
	{
	}
}
