/*
 * Four paragraph alignments, valued 0 to 3 in declared order.
 */
namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
	internal enum ParagraphTagType
	{
		Left,
		Center,
		Right,
		Justify
	}
}
