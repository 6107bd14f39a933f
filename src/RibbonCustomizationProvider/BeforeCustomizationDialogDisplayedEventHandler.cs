#region Using directives


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Represents the method that will handle the <see cref="RibbonCustomizationProvider.BeforeCustomizationDialogDisplayed"/> event.
    /// </summary>
    /// <see cref="BeforeCustomizationDialogDisplayedEventArgs"/>
    /// <see cref="RibbonCustomizationProvider.BeforeCustomizationDialogDisplayed"/>
    public delegate void BeforeCustomizationDialogDisplayedEventHandler( object sender, BeforeCustomizationDialogDisplayedEventArgs e );
}
