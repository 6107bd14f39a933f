// Stand-in for the popup control container of the suite's Infragistics.Win.Misc namespace, which can't be had here;
// written only from how this project's code calls it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>Shows its <see cref="PopupControl"/> in a borderless window below the control that drops it down
	/// (the popup control's Load and VisibleChanged run), then raises <see cref="Opened"/>.</summary>
	public class UltraPopupControlContainer : Component
	{
		private Control popupControl;
		private PopupHost host;
		private bool isDisplayed;

		public event EventHandler Opened;

		public Control PopupControl
		{
			get { return this.popupControl; }
			set
			{
				if (this.popupControl == value)
					return;
				if (this.popupControl != null && this.host != null && this.popupControl.Parent == this.host)
					this.host.Controls.Remove(this.popupControl);
				this.popupControl = value;
			}
		}

		[Browsable(false)]
		public bool IsDisplayed
		{
			get { return this.isDisplayed; }
		}

		/// <summary>Shows the popup control below <paramref name="owner"/>.</summary>
		internal void Show(Control owner)
		{
			Control control = this.popupControl;
			if (control == null || this.isDisplayed)
				return;
			if (this.host == null || this.host.IsDisposed)
				this.host = new PopupHost(this);
			if (control.Parent != this.host)
				this.host.Controls.Add(control);
			control.Location = Point.Empty;
			this.host.ClientSize = control.Size;
			this.host.Location = owner != null ? owner.PointToScreen(new Point(0, owner.Height)) : Control.MousePosition;
			Form ownerForm = owner != null ? owner.FindForm() : null;
			if (ownerForm != null && ownerForm != this.host.Owner)
				this.host.Owner = ownerForm;
			this.isDisplayed = true;
			this.host.Show();
			this.host.ClientSize = control.Size; // the control may have resized itself as it was shown
			this.OnOpened(EventArgs.Empty);
		}

		/// <summary>Hides the popup control.</summary>
		public void Close()
		{
			if (!this.isDisplayed)
				return;
			this.isDisplayed = false;
			if (this.host != null && !this.host.IsDisposed)
				this.host.Hide();
		}

		protected virtual void OnOpened(EventArgs e)
		{
			EventHandler handler = this.Opened;
			if (handler != null)
				handler(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.host != null)
			{
				this.isDisplayed = false;
				this.host.Dispose();
				this.host = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>The borderless window the popup control is shown in; it never disposes the popup control.</summary>
		private sealed class PopupHost : Form
		{
			private readonly UltraPopupControlContainer container;

			public PopupHost(UltraPopupControlContainer container)
			{
				this.container = container;
				this.FormBorderStyle = FormBorderStyle.None;
				this.StartPosition = FormStartPosition.Manual;
				this.ShowInTaskbar = false;
				this.ControlBox = false;
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				this.MinimumSize = new Size(1, 1);
			}

			protected override void OnFormClosing(FormClosingEventArgs e)
			{
				base.OnFormClosing(e);
				if (!e.Cancel)
					this.container.isDisplayed = false;
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					this.Controls.Clear();
				base.Dispose(disposing);
			}
		}
	}
}
