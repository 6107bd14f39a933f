#region Using directives


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Represents the method that will handle the <see cref="RibbonCustomizationProvider.AfterCustomizationDialogClosed"/> event.
    /// </summary>
    /// <see cref="AfterCustomizationDialogClosedEventArgs"/>
    /// <see cref="RibbonCustomizationProvider.AfterCustomizationDialogClosed"/>
    public delegate void AfterCustomizationDialogClosedEventHandler(object sender, AfterCustomizationDialogClosedEventArgs e);
}
