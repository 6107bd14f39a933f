// Stand-in for a part of the suite's Infragistics.Win.UltraWinForm namespace, which can't be had here;
// written only from how this project's code calls it. Only the properties are kept: nothing is drawn.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinForm
{
	public class UltraFormManager : Component, ISupportInitialize
	{
		private Form form;
		private FormStyleSettings formStyleSettings;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;

		public UltraFormManager()
		{
		}

		public UltraFormManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public Form Form
		{
			get { return this.form; }
			set { this.form = value; }
		}

		public FormStyleSettings FormStyleSettings
		{
			get
			{
				if (this.formStyleSettings == null)
					this.formStyleSettings = new FormStyleSettings();
				return this.formStyleSettings;
			}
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
	}

	public class FormStyleSettings
	{
	}

	public class UltraFormDockArea : Control
	{
		private DockedPosition dockedPosition;
		private UltraFormManager formManager;
		private int initialResizeAreaExtent;

		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set { this.dockedPosition = value; }
		}

		public UltraFormManager FormManager
		{
			get { return this.formManager; }
			set { this.formManager = value; }
		}

		public int InitialResizeAreaExtent
		{
			get { return this.initialResizeAreaExtent; }
			set { this.initialResizeAreaExtent = value; }
		}
	}

	public enum DockedPosition
	{
		Top, Bottom, Left, Right
	}
}
