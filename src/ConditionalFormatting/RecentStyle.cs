/*
 * Six recent-style slots; RecentStyle1 has value 0, RecentStyle6 value 5.
 */
namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	internal enum RecentStyle
	{
		RecentStyle1,
		RecentStyle2,
		RecentStyle3,
		RecentStyle4,
		RecentStyle5,
		RecentStyle6
	}
}
