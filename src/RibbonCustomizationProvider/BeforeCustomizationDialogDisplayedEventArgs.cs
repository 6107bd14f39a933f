/*
 * Event data that pairs a RibbonCustomizationType with a RibbonCustomizationDialog and, through
 * CancelEventArgs, carries a Cancel flag a handler can set; both values are fixed by the
 * constructor and exposed read-only.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	public class BeforeCustomizationDialogDisplayedEventArgs : System.ComponentModel.CancelEventArgs 
	{

        #region Member Variables

        private RibbonCustomizationType ribbonCustomizationType;
        private RibbonCustomizationDialog dialog;

        #endregion // Member Variables

        /// <summary>
        /// The base parameterless constructor runs, so Cancel starts as false until a handler sets
        /// it.
        /// </summary>
        public BeforeCustomizationDialogDisplayedEventArgs( RibbonCustomizationType ribbonCustomizationType,
            RibbonCustomizationDialog dialog )
        {
            this.ribbonCustomizationType = ribbonCustomizationType;
            this.dialog = dialog;

        }


        #region Properties

        public RibbonCustomizationDialog Dialog
        {
            get { return dialog; }

        }


        public RibbonCustomizationType RibbonCustomizationType
        {
            get { return ribbonCustomizationType; }

        }
        #endregion // Properties

    }
}
