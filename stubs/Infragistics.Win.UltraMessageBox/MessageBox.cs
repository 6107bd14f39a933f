// Stand-in for a part of the suite's Infragistics.Win.UltraMessageBox namespace, which can't be had here;
// written only from how this project's code calls it.
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
	/// <summary>Shows messages in a plain Windows Forms message box and returns the button pressed. Tests answer
	/// instead by setting <see cref="ShowHandler"/>.</summary>
	public class UltraMessageBoxManager : Component
	{
		private Control containingControl;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;

		/// <summary>When set, every message (from ShowMessageBox and the static Show overloads) goes to this function
		/// and its result is returned; nothing is shown. Null by default.</summary>
		public static Func<UltraMessageBoxInfo, DialogResult> ShowHandler;

		public UltraMessageBoxManager()
		{
		}

		public UltraMessageBoxManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The control that owns the message boxes.</summary>
		public Control ContainingControl
		{
			get { return this.containingControl; }
			set { this.containingControl = value; }
		}

		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set { this.creationFilter = value; }
		}

		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set { this.drawFilter = value; }
		}

		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set { this.cursorFilter = value; }
		}

		public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			if (info.Owner == null)
				info.Owner = this.containingControl;

			return Display(info);
		}

		public static DialogResult Show(string text, string caption)
		{
			return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
		{
			return Show(owner, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (UltraMessageBoxInfo info = new UltraMessageBoxInfo())
			{
				info.Owner = owner;
				info.Text = text;
				info.Caption = caption;
				info.Buttons = buttons;
				info.Icon = icon;
				return Display(info);
			}
		}

		private static DialogResult Display(UltraMessageBoxInfo info)
		{
			Func<UltraMessageBoxInfo, DialogResult> handler = ShowHandler;
			if (handler != null)
				return handler(info);

			string text = info.Text;
			if (string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(info.TextFormatted))
				text = Regex.Replace(Regex.Replace(info.TextFormatted, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase), "<[^>]*>", string.Empty);

			IWin32Window owner = info.Owner;
			if (owner != null)
				return MessageBox.Show(owner, text ?? string.Empty, info.Caption ?? string.Empty, info.Buttons, info.Icon);

			return MessageBox.Show(text ?? string.Empty, info.Caption ?? string.Empty, info.Buttons, info.Icon);
		}
	}

	/// <summary>What a message box shows.</summary>
	public class UltraMessageBoxInfo : IDisposable
	{
		private string text;
		private string textFormatted;
		private string caption;
		private MessageBoxButtons buttons = MessageBoxButtons.OK;
		private MessageBoxIcon icon = MessageBoxIcon.None;
		private IWin32Window owner;

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>Text with formatting markup (the markup is removed when shown).</summary>
		public string TextFormatted
		{
			get { return this.textFormatted; }
			set { this.textFormatted = value; }
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public MessageBoxButtons Buttons
		{
			get { return this.buttons; }
			set { this.buttons = value; }
		}

		public MessageBoxIcon Icon
		{
			get { return this.icon; }
			set { this.icon = value; }
		}

		public IWin32Window Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}

		public void Dispose()
		{
		}
	}
}
