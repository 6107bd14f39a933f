/*
 * Eight image identifiers; unassigned, they take values 0 through 7 in order.
 */
namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	internal enum ColorizedImage
	{
		Delete,
		DownArrow,
		UpArrow,
		IncreaseFont,
		DecreaseFont,
		Bold,
		Italics,
		Strikeout
	}
}
