// Stand-in for a part of the suite's Infragistics.Win.FormattedLinkLabel namespace, which can't be had here;
// written only from how this project's code calls it. The label draws its value as plain text.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	// A dialog the formatted-text editor opens: it is initialized with settings, shown, and its result read.
	public interface ISupportDialog
	{
		void Initialize(Hashtable settings, EventHandler applyCallback);

		Hashtable Result { get; }

		DialogResult ShowDialog(IWin32Window owner);
	}

	// A formatted text value (XML-like markup).
	public class ParsedFormattedTextValue
	{
		private readonly string text;

		public ParsedFormattedTextValue(string text)
		{
			this.text = text;
		}

		public static string EscapeXML(string text)
		{
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}

		// Loads the image at a file path or URI; on failure returns null and the exception.
		public static Image ImageFromURI(string uri, out Exception exception)
		{
			exception = null;
			try
			{
				byte[] data;
				Uri parsed;
				if (Uri.TryCreate(uri, UriKind.Absolute, out parsed) && !parsed.IsFile)
				{
					using (WebClient client = new WebClient())
					{
						data = client.DownloadData(parsed);
					}
				}
				else
				{
					data = File.ReadAllBytes(parsed != null ? parsed.LocalPath : uri);
				}

				using (MemoryStream stream = new MemoryStream(data))
				using (Image image = Image.FromStream(stream))
				{
					return new Bitmap(image);
				}
			}
			catch (Exception ex)
			{
				exception = ex;
				return null;
			}
		}

		public override string ToString()
		{
			return this.text;
		}
	}

	// The editor behind formatted text; the dialogs take their base URL and link settings from it.
	public class FormattedLinkEditor : EmbeddableEditorBase
	{
		private static string baseURLDefault;
		private string baseURL;
		private UnderlineLink underlineLinks;
		private TextSmoothingMode textSmoothingMode;
		private FormattedLinkEditInfo editInfo;

		public static string BaseURLDefault
		{
			get { return baseURLDefault; }
			set { baseURLDefault = value; }
		}

		public string BaseURL
		{
			get { return this.baseURL; }
			set { this.baseURL = value; }
		}

		public UnderlineLink UnderlineLinks
		{
			get { return this.underlineLinks; }
			set { this.underlineLinks = value; }
		}

		public TextSmoothingMode TextSmoothingMode
		{
			get { return this.textSmoothingMode; }
			set { this.textSmoothingMode = value; }
		}

		public FormattedLinkEditInfo EditInfo
		{
			get
			{
				if (this.editInfo == null)
					this.editInfo = new FormattedLinkEditInfo();
				return this.editInfo;
			}
		}
	}

	// Editing services of a FormattedLinkEditor.
	public class FormattedLinkEditInfo
	{
		// The image as the text of an img tag's data attribute: its PNG bytes in base 64.
		public string EncodeImage(Image image)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				image.Save(stream, ImageFormat.Png);
				return Convert.ToBase64String(stream.ToArray());
			}
		}
	}

	// A label showing formatted text; drawn here as its plain text.
	public class UltraFormattedLinkLabel : Control
	{
		private static readonly Regex Tags = new Regex("<[^>]*>");
		private object value;
		private string baseURL;
		private UnderlineLink underlineLinks;
		private TextSmoothingMode textSmoothingMode;
		private Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle scrollBarDisplayStyle;

		public event LinkClickedEventHandler LinkClicked;

		public object Value
		{
			get { return this.value; }
			set
			{
				this.value = value;
				this.Invalidate();
			}
		}

		public string BaseURL
		{
			get { return this.baseURL; }
			set { this.baseURL = value; }
		}

		public UnderlineLink UnderlineLinks
		{
			get { return this.underlineLinks; }
			set { this.underlineLinks = value; }
		}

		public TextSmoothingMode TextSmoothingMode
		{
			get { return this.textSmoothingMode; }
			set { this.textSmoothingMode = value; }
		}

		public Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle
		{
			get { return this.scrollBarDisplayStyle; }
			set { this.scrollBarDisplayStyle = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string text = this.value == null ? string.Empty : this.value.ToString();
			text = System.Net.WebUtility.HtmlDecode(Tags.Replace(text, string.Empty));
			TextRenderer.DrawText(e.Graphics, text, this.Font, this.ClientRectangle, this.ForeColor,
				TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
		}
	}

	public class LinkClickedEventArgs : EventArgs
	{
		private readonly string linkRef;
		private bool openLink = true;
		private bool addToVisitedLinks = true;

		public LinkClickedEventArgs(string linkRef)
		{
			this.linkRef = linkRef;
		}

		public string LinkRef
		{
			get { return this.linkRef; }
		}

		public bool OpenLink
		{
			get { return this.openLink; }
			set { this.openLink = value; }
		}

		public bool AddToVisitedLinks
		{
			get { return this.addToVisitedLinks; }
			set { this.addToVisitedLinks = value; }
		}
	}

	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

	public enum UnderlineLink
	{
		Always
	}

	public enum TextSmoothingMode
	{
		Default
	}

	public enum FloatType
	{
		None, Left, Right, InlineWithText
	}
}
