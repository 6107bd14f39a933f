// Stand-in for a part of the suite's Infragistics.Win.UltraWinCalcManager.FormulaBuilder namespace, which can't
// be had here; written only from how this project's code calls it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	// A plain modal dialog editing the provider's formula as text; Formula gives the text after OK.
	public class FormulaBuilderDialog : Form
	{
		private readonly TextBox formulaTextBox = new TextBox();

		/// <summary>
		/// showReferences and referenceProvider are ignored in this stub, unlike the library's full
		/// formula builder.
		/// </summary>
		public FormulaBuilderDialog(IFormulaProvider formulaProvider, bool showReferences, IFormulaProvider referenceProvider)
		{
			this.Text = "Formula Builder";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
			this.ClientSize = new Size(400, 150);
			this.formulaTextBox.Multiline = true;
			this.formulaTextBox.SetBounds(12, 12, 376, 90);
			this.formulaTextBox.Text = formulaProvider.Formula;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(232, 114, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(313, 114, 75, 23);
			this.Controls.AddRange(new Control[] { this.formulaTextBox, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		public string Formula { get { return this.formulaTextBox.Text; } }
	}
}
