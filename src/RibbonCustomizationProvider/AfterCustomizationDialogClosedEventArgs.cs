/*
 * Holds a Windows Forms DialogResult for event handlers: the constructor stores the value and the
 * DialogResult property returns it.
 */
using System;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	public class AfterCustomizationDialogClosedEventArgs : System.EventArgs 
	{

        #region Member Variables

        private System.Windows.Forms.DialogResult dialogResult;

        #endregion // Member Variables

        public AfterCustomizationDialogClosedEventArgs( System.Windows.Forms.DialogResult dialogResult )
        {
            this.dialogResult = dialogResult;
        }


        #region Properties

        /// <summary>
        /// The setter is public, so a handler can replace the constructor's value for anyone
        /// reading this instance later.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult
        {
            get { return dialogResult; }
            [System.ComponentModel.Browsable(false)]
            set { dialogResult = value; }
        }
        #endregion // Properties


    }

}
