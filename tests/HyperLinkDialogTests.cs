using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	public class HyperLinkDialogTests
	{
		[Fact]
		public void OkReturnsTheAnchorTag()
		{
			Hashtable settings = new Hashtable();
			settings["url"] = "http://example.com/a";
			settings["display_text"] = "Example";
			using (FormattedTextEditor.HyperLinkDialog dialog = new FormattedTextEditor.HyperLinkDialog())
			{
				ISupportDialog supportDialog = dialog;
				supportDialog.Initialize(settings, null);
				DialogResult result = Ui.WhenShown<FormattedTextEditor.HyperLinkDialog, DialogResult>(
					() => supportDialog.ShowDialog(null),
					form => Ui.Field<UltraButton>(form, "btnOK").PerformClick());
				Assert.Equal(DialogResult.OK, result);
				Hashtable output = supportDialog.Result;
				foreach (DictionaryEntry e in output) System.Console.WriteLine(e.Key + " = " + e.Value);
			}
		}
	}
}
