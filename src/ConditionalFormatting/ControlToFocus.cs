/*
 * Five focus targets valued 0 to 4 by position; reordering renumbers them.
 */
namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	internal enum ControlToFocus
	{
		First,
		Last,
		None,
		ActionImage,
		OperatorEditor
	}
}
