/*
 * Forward is an alias of Up, so both share value 0.
 */
namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    internal enum Direction
    {
        Up,
        Down,
        Forward = Up
    }
}
