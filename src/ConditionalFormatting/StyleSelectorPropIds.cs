/*
 * Single int-based property identifier; SelectedStyle takes value 0.
 */
namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	internal enum StyleSelectorPropIds : int	
	{
		SelectedStyle,
	}
}
