using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.FormattedTextEditor;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using FontDialog = Infragistics.Win.SupportDialogs.FormattedTextEditor.FontDialog;

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>The formatted-text editor's dialogs, used as the editor does: Initialize, ShowDialog, Result.</summary>
	public class FormattedTextDialogTests : IDisposable
	{
		/// <summary>
		/// Texts of the message boxes shown during one test, in order. Answer indexes its results
		/// by this count.
		/// </summary>
		private readonly List<string> messages = new List<string>();

		public void Dispose()
		{
			// ShowHandler is static, so it is reset to keep one test's answers out of the next.
			UltraMessageBoxManager.ShowHandler = null;
		}

		// Initializes the dialog with the settings, shows it and acts on it inside its modal loop.
		private static DialogResult Show<TForm>(TForm dialog, Hashtable settings, Action<TForm> act) where TForm : Form
		{
			ISupportDialog supportDialog = (ISupportDialog)dialog;
			supportDialog.Initialize(settings, null);
			// ShowDialog blocks, so the test acts on the form from inside its modal loop.
			return Ui.WhenShown<TForm, DialogResult>(() => supportDialog.ShowDialog(null), act);
		}

		private static void Ok(Form form)
		{
			Ui.Field<UltraButton>(form, "btnOK").PerformClick();
			// Pending messages are processed, so the form's response to the click has happened
			// before the caller checks it.
			Application.DoEvents();
		}

		// Message boxes are answered with these results in turn; their texts are kept.
		private void Answer(params DialogResult[] answers)
		{
			UltraMessageBoxManager.ShowHandler = info =>
			{
				this.messages.Add(info.Text);
				// A box beyond the given answers indexes past the array and throws.
				return answers[this.messages.Count - 1];
			};
		}

		private static string Text(string key)
		{
			// Expected texts come from the dialogs' own resources, not from hard-coded wording.
			return new ResourceManager("Infragistics.Win.SupportDialogs.strings", typeof(ImageDialog).Assembly).GetString(key);
		}

		[Fact]
		public void HyperLinkOkReturnsTheEscapedAnchorTagUnmodified()
		{
			Hashtable settings = new Hashtable();
			settings["url"] = "http://example.com/?a=1&b=2";
			settings["display_text"] = "Example";
			settings["tooltip_text"] = "Say \"hi\"";
			using (HyperLinkDialog dialog = new HyperLinkDialog())
			{
				Assert.Equal(DialogResult.OK, Show(dialog, settings, Ok));
				Hashtable result = ((ISupportDialog)dialog).Result;
				// "&" in the URL becomes "&amp;" and the quotes in the title become "&quot;".
				// Nothing was edited, so modified is false.
				Assert.Equal("<a href=\"http://example.com/?a=1&amp;b=2\" title=\"Say &quot;hi&quot;\">Example</a>", result["anchor_tag"]);
				Assert.Equal(false, result["modified"]);
			}
		}

		[Fact]
		public void HyperLinkOkWithoutUrlAsksFirst()
		{
			Hashtable settings = new Hashtable();
			settings["display_text"] = "Example";
			// The first box is answered Cancel, which keeps the dialog open. The second is
			// answered OK, which accepts the empty URL.
			this.Answer(DialogResult.Cancel, DialogResult.OK);
			using (HyperLinkDialog dialog = new HyperLinkDialog())
			{
				DialogResult shown = Show(dialog, settings, form =>
				{
					Ok(form);
					Assert.True(form.Visible);
					Ok(form);
				});
				Assert.Equal(DialogResult.OK, shown);
				Assert.Equal(new[] { Text("FormattedLinkLabelEditor_NoURL_Message"), Text("FormattedLinkLabelEditor_NoURL_Message") }, this.messages);
				Assert.Equal("<a href=\"\">Example</a>", ((ISupportDialog)dialog).Result["anchor_tag"]);
			}
		}

		[Fact]
		public void FontOkReturnsTheChangedStyleAndClearedAttributes()
		{
			Hashtable settings = new Hashtable();
			settings["style"] = new StyleInfo("font-family:Arial; font-size:12pt; color:Red;");
			using (FontDialog dialog = new FontDialog())
			{
				DialogResult shown = Show(dialog, settings, form =>
				{
					Ui.Field<UltraCheckEditor>(form, "chkBold").Checked = true;
					Ui.Field<UltraButton>(form, "btnResetFontSize").PerformClick();
					Ok(form);
				});
				Assert.Equal(DialogResult.OK, shown);
				Hashtable result = ((ISupportDialog)dialog).Result;
				// Bold is appended after the existing attributes, and the reset font-size is
				// dropped from the style and listed for clearing.
				Assert.Equal(" font-family:Arial; color:Red; font-weight:bold;", result["style"]);
				Assert.Equal(new[] { "font-size" }, result["clear_style_attributes"]);
				Assert.Equal(true, result["modified"]);
			}
		}

		[Fact]
		public void FontWithNothingSetGivesNoStyle()
		{
			using (FontDialog dialog = new FontDialog())
			{
				Assert.Equal(DialogResult.OK, Show(dialog, new Hashtable(), Ok));
				Hashtable result = ((ISupportDialog)dialog).Result;
				// With no style given, no style is returned and nothing is listed for clearing.
				Assert.Null(result["style"]);
				Assert.False(result.ContainsKey("clear_style_attributes"));
				Assert.Equal(false, result["modified"]);
			}
		}

		[Fact]
		public void ImageOkReturnsTheTagOfTheChosenFile()
		{
			string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			// The "&" in the file name checks that src is escaped.
			string path = Path.Combine(directory, "a&b.png");
			Directory.CreateDirectory(directory);
			using (Bitmap bitmap = new Bitmap(3, 2))
				bitmap.Save(path, ImageFormat.Png);

			FormattedLinkEditor editor = new FormattedLinkEditor();
			Hashtable settings = new Hashtable();
			settings["source_editor"] = editor;
			settings["embedded"] = true;
			settings["tooltip_text"] = "A & B";
			settings["style"] = new StyleInfo("float:left");
			using (ImageDialog dialog = new ImageDialog())
			{
				DialogResult shown = Show(dialog, settings, form =>
				{
					Ui.Field<UltraTextEditor>(form, "txtURL").Text = path;
					Ok(form);
				});
				Assert.Equal(DialogResult.OK, shown);
				Hashtable result = ((ISupportDialog)dialog).Result;
				string data = editor.EditInfo.EncodeImage((Image)result["image"]);
				// data is the editor's encoding of the returned image. The bitmap's 3 by 2 size is
				// appended to the given style.
				Assert.Equal("<img data=\"" + data + "\" src=\"" + path.Replace("&", "&amp;") + "\" title=\"A &amp; B\" style=\"float:left; width:3; height:2;\"/>",
					result["image_tag"]);
				Assert.Equal(true, result["modified"]);
			}
			Directory.Delete(directory, true);
		}

		[Fact]
		public void ImageWhoseNewUrlFailsIsAnInvalidSource()
		{
			Hashtable settings = new Hashtable();
			settings["source_editor"] = new FormattedLinkEditor();
			settings["url"] = "old.png";
			// The dialog starts with an image and a URL, and the new URL points to no file.
			settings["image"] = new Bitmap(3, 2);
			settings["embedded"] = true;
			this.Answer(DialogResult.Cancel);
			using (ImageDialog dialog = new ImageDialog())
			{
				DialogResult shown = Show(dialog, settings, form =>
				{
					Ui.Field<UltraTextEditor>(form, "txtURL").Text = "/no/such/image.png";
					Ok(form);
				});
				// The error box is answered Cancel, so the dialog returns Cancel after showing one
				// message.
				Assert.Equal(DialogResult.Cancel, shown);
				Assert.Equal(new[] { Text("LE_InvalidImageSource") }, this.messages);
			}
		}
	}
}
