// Stand-in for a part of the suite's Infragistics.Win.CalcEngine namespace, which can't be had here;
// written only from how this project's code calls it. There is no calc engine: a null CalcManager means none.
using System;

namespace Infragistics.Win.CalcEngine
{
	public interface IFormulaProvider
	{
		IUltraCalcManager CalcManager { get; }
		string Formula { get; set; }
		IUltraCalcParticipant Participant { get; }
		IUltraCalcReference Reference { get; }
	}

	public interface IFormulaProviderEx : IFormulaProvider
	{
		ReferenceNode FormulaDialogReferenceNode { get; }
		IUltraCalcReference GetReferenceFromContext(object context);
	}

	public interface IUltraCalcManager
	{
	}

	public interface IUltraCalcParticipant
	{
	}

	public interface IUltraCalcReference
	{
	}

	// A node of the formula builder's reference tree; with no calc engine it holds nothing.
	public class ReferenceNode
	{
		public ReferenceNode(IFormulaProvider formulaProvider, IUltraCalcReference reference, bool isExpanded) { }
	}
}
