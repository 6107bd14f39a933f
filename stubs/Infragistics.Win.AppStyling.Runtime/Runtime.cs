// Stand-in for a part of the suite's Infragistics.Win.AppStyling.Runtime namespace, which can't be had here;
// written only from how this project's code calls it. The styler keeps its settings; it styles nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling.Runtime
{
	public class InboxControlStyler : Component, ISupportInitialize
	{
		private readonly Dictionary<Control, InboxControlStyleSettings> settings = new Dictionary<Control, InboxControlStyleSettings>();
		private ApplyAppStyling applyAppStyling = ApplyAppStyling.Default;
		private string defaultStyleLibraryName = string.Empty;
		private string defaultStyleSetName = string.Empty;

		public InboxControlStyler()
		{
		}

		public InboxControlStyler(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public ApplyAppStyling ApplyAppStyling
		{
			get { return this.applyAppStyling; }
			set { this.applyAppStyling = value; }
		}

		public string DefaultStyleLibraryName
		{
			get { return this.defaultStyleLibraryName; }
			set { this.defaultStyleLibraryName = value; }
		}

		public string DefaultStyleSetName
		{
			get { return this.defaultStyleSetName; }
			set { this.defaultStyleSetName = value; }
		}

		public void SetStyleSettings(Control control, InboxControlStyleSettings styleSettings)
		{
			this.settings[control] = styleSettings;
		}

		public InboxControlStyleSettings GetStyleSettings(Control control)
		{
			InboxControlStyleSettings styleSettings;
			return this.settings.TryGetValue(control, out styleSettings) ? styleSettings : null;
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.settings.Clear();
			base.Dispose(disposing);
		}
	}

	public class InboxControlStyleSettings
	{
		private DefaultableBoolean useAppStyling;

		public InboxControlStyleSettings(DefaultableBoolean useAppStyling)
		{
			this.useAppStyling = useAppStyling;
		}

		public DefaultableBoolean UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}
	}

	public enum ApplyAppStyling
	{
		Default, Always, FromContainingCustomControl, OffAndSuppressStyleSettings
	}
}
