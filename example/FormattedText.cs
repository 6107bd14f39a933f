using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.SupportDialogs.FormattedTextEditor;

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

		private static void Show(ISupportDialog dialog, Hashtable settings, IWin32Window owner)
		{
			dialog.Initialize(settings, null);
			DialogResult result = dialog.ShowDialog(owner);
			Console.WriteLine("DialogResult: " + result);
			if (result != DialogResult.OK)
				return;
			foreach (DictionaryEntry entry in dialog.Result)
				Console.WriteLine(entry.Key + ": " + entry.Value);
		}
	}
}
