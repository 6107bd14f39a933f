using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.SupportDialogs.FormattedTextEditor;
using FontDialog = Infragistics.Win.SupportDialogs.FormattedTextEditor.FontDialog;

namespace Example
{
	/// <summary>The formatted-text editor's part: it opens its dialogs through ISupportDialog.</summary>
	internal static class FormattedText
	{
		internal static void HyperLink(IWin32Window owner)
		{
			Hashtable settings = new Hashtable();
			settings["display_text"] = "Fensarix";
			settings["url"] = "http://www.example.com/";
			settings["tooltip_text"] = "Our home page";
			using (HyperLinkDialog dialog = new HyperLinkDialog())
				Show(dialog, settings, owner);
		}

		// The selected text's current style, as the editor passes it.
		internal static void Font(IWin32Window owner)
		{
			Hashtable settings = new Hashtable();
			settings["source_editor"] = new FormattedLinkEditor();
			settings["preview_text"] = "The quick brown fox";
			settings["style"] = new StyleInfo("font-family:Tahoma; font-size:10pt; color:Navy;");
			using (FontDialog dialog = new FontDialog())
				Show(dialog, settings, owner);
		}

		// An embedded image the editor holds, with the file it came from (written here as a small PNG).
		internal static void Image(IWin32Window owner)
		{
			string path = Path.Combine(Path.GetTempPath(), "fensarix-logo.png");
			using (Bitmap image = new Bitmap(24, 16))
			{
				using (Graphics g = Graphics.FromImage(image))
					g.Clear(Color.SteelBlue);
				image.Save(path, ImageFormat.Png);

				Hashtable settings = new Hashtable();
				settings["source_editor"] = new FormattedLinkEditor();
				settings["url"] = path;
				settings["image"] = image;
				settings["embedded"] = true;
				settings["tooltip_text"] = "Logo & \"mark\"";
				settings["style"] = new StyleInfo("float:left; width:24px;");
				using (ImageDialog dialog = new ImageDialog())
					Show(dialog, settings, owner);
			}
		}

		private static void Show(ISupportDialog dialog, Hashtable settings, IWin32Window owner)
		{
			dialog.Initialize(settings, null);
			DialogResult result = dialog.ShowDialog(owner);
			Console.WriteLine("DialogResult: " + result);
			if (result != DialogResult.OK)
				return;
			Hashtable output = dialog.Result;
			ArrayList keys = new ArrayList(output.Keys);
			keys.Sort();
			foreach (string key in keys)
			{
				object value = output[key];
				Console.WriteLine(key + ": " + (value is string[] ? string.Join(", ", (string[])value) : value));
			}
		}
	}
}
