// Stand-in for the suite's Infragistics.Win.UltraWinTabControl namespace, which can't be had here;
// written only from how this project's code calls it. Styles are kept, not drawn: the tab captions are drawn as
// text in a strip above the page (none for the Wizard style or when no visible tab has a caption).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A tab control. The selected tab's page is the visible one and holds the shared controls; selecting
	/// another tab (<see cref="SelectedTab"/>, <see cref="UltraTab.Selected"/> or a click on its caption) raises
	/// <see cref="SelectedTabChanging"/> (cancelable), then <see cref="SelectedTabChanged"/>. The first visible tab
	/// added becomes the selected one at once; its SelectedTabChanged is raised when the control is created, after
	/// the code that adds the tabs has set them up.</summary>
	public class UltraTabControl : UltraControlBase, ISupportInitialize
	{
		private readonly UltraTabsCollection tabs;
		private readonly List<Control> sharedControls = new List<Control>();
		private readonly LayoutMargins tabPageMargins = new LayoutMargins();
		private UltraTabSharedControlsPage sharedControlsPage;
		private UltraTab selectedTab;
		private UltraTabControlStyle style;
		private AppearanceBase appearance;
		private AppearanceBase clientAreaAppearance;
		private int initializing;
		private bool firstSelectionPending;

		public event SelectedTabChangingEventHandler SelectedTabChanging;
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabControl()
		{
			this.tabs = new UltraTabsCollection(this);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.ContainerControl, true);
		}

		public virtual void BeginInit()
		{
			this.initializing++;
		}

		public virtual void EndInit()
		{
			if (this.initializing > 0)
				this.initializing--;
			this.UpdatePages();
		}

		public UltraTabsCollection Tabs
		{
			get { return this.tabs; }
		}

		[Browsable(false)]
		public UltraTab SelectedTab
		{
			get { return this.selectedTab; }
			set { this.SelectTab(value); }
		}

		/// <summary>The controls shown on every tab: they are moved onto the selected tab's page.</summary>
		public List<Control> SharedControls
		{
			get { return this.sharedControls; }
		}

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return this.sharedControlsPage; }
			set
			{
				this.sharedControlsPage = value;
				this.UpdatePages();
			}
		}

		public UltraTabControlStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				this.UpdatePages();
			}
		}

		public LayoutMargins TabPageMargins
		{
			get { return this.tabPageMargins; }
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		public AppearanceBase ClientAreaAppearance
		{
			get
			{
				if (this.clientAreaAppearance == null)
					this.clientAreaAppearance = new Infragistics.Win.Appearance();
				return this.clientAreaAppearance;
			}
			set { this.clientAreaAppearance = value; }
		}

		/// <summary>Selects <paramref name="tab"/>: raises SelectedTabChanging, then (unless cancelled) shows its page
		/// and raises SelectedTabChanged.</summary>
		internal void SelectTab(UltraTab tab)
		{
			if (tab == this.selectedTab)
				return;
			SelectedTabChangingEventArgs changing = new SelectedTabChangingEventArgs(tab);
			this.OnSelectedTabChanging(changing);
			if (changing.Cancel)
				return;
			this.selectedTab = tab;
			this.firstSelectionPending = false;
			this.UpdatePages();
			this.OnSelectedTabChanged(new SelectedTabChangedEventArgs(tab));
		}

		/// <summary>Makes <paramref name="tab"/> the first selected tab; SelectedTabChanged follows in OnCreateControl.</summary>
		private void SelectFirstTab(UltraTab tab)
		{
			this.selectedTab = tab;
			this.firstSelectionPending = true;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (this.firstSelectionPending && this.selectedTab != null)
			{
				this.firstSelectionPending = false;
				this.OnSelectedTabChanged(new SelectedTabChangedEventArgs(this.selectedTab));
			}
		}

		protected virtual void OnSelectedTabChanging(SelectedTabChangingEventArgs e)
		{
			SelectedTabChangingEventHandler handler = this.SelectedTabChanging;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnSelectedTabChanged(SelectedTabChangedEventArgs e)
		{
			SelectedTabChangedEventHandler handler = this.SelectedTabChanged;
			if (handler != null)
				handler(this, e);
		}

		internal void OnTabAdded(UltraTab tab)
		{
			if (tab.TabPage == null)
			{
				tab.TabPage = new UltraTabPageControl();
				tab.OwnsTabPage = true;
			}
			if (tab.TabPage.Parent != this)
				this.Controls.Add(tab.TabPage);
			if (this.selectedTab == null && tab.Visible)
				this.SelectFirstTab(tab);
			this.UpdatePages();
		}

		internal void OnTabsCleared(UltraTab[] removed)
		{
			this.selectedTab = null;
			this.UpdatePages();
			foreach (UltraTab tab in removed)
			{
				UltraTabPageControl page = tab.TabPage;
				tab.Control = null;
				if (page == null)
					continue;
				if (page.Parent == this)
					this.Controls.Remove(page);
				if (tab.OwnsTabPage)
					page.Dispose();
			}
		}

		/// <summary>A tab was shown or hidden: a hidden selected tab gives way to the first visible tab.</summary>
		internal void OnTabVisibleChanged(UltraTab tab)
		{
			if (tab == this.selectedTab && !tab.Visible)
			{
				UltraTab next = null;
				foreach (UltraTab candidate in this.tabs)
				{
					if (candidate.Visible)
					{
						next = candidate;
						break;
					}
				}
				if (next != null)
					this.SelectTab(next);
			}
			else if (this.selectedTab == null && tab.Visible)
			{
				this.SelectFirstTab(tab);
			}
			this.UpdatePages();
		}

		/// <summary>Shows the selected tab's page (moving the shared controls onto it) and hides the others.</summary>
		internal void UpdatePages()
		{
			if (this.initializing > 0)
				return;
			UltraTabPageControl selectedPage = this.selectedTab != null ? this.selectedTab.TabPage : null;
			Control sharedParent = (Control)selectedPage ?? this.sharedControlsPage;
			if (sharedParent != null)
			{
				foreach (Control control in this.sharedControls)
				{
					if (control.Parent != sharedParent)
						sharedParent.Controls.Add(control);
				}
			}
			if (this.sharedControlsPage != null)
				this.sharedControlsPage.Visible = false;
			foreach (UltraTab tab in this.tabs)
			{
				if (tab.TabPage != null && tab.TabPage != selectedPage)
					tab.TabPage.Visible = false;
			}
			if (selectedPage != null)
			{
				selectedPage.Bounds = this.PageBounds;
				selectedPage.Visible = true;
			}
			this.Invalidate();
		}

		private int HeaderHeight
		{
			get
			{
				if (this.style == UltraTabControlStyle.Wizard)
					return 0;
				foreach (UltraTab tab in this.tabs)
				{
					if (tab.Visible && !string.IsNullOrEmpty(tab.Text))
						return this.Font.Height + 8;
				}
				return 0;
			}
		}

		private Rectangle PageBounds
		{
			get
			{
				Rectangle client = this.ClientRectangle;
				int header = this.HeaderHeight;
				if (header > 0)
					client = new Rectangle(1, header, client.Width - 2, client.Height - header - 1);
				return new Rectangle(
					client.Left + this.tabPageMargins.Left,
					client.Top + this.tabPageMargins.Top,
					Math.Max(0, client.Width - this.tabPageMargins.Left - this.tabPageMargins.Right),
					Math.Max(0, client.Height - this.tabPageMargins.Top - this.tabPageMargins.Bottom));
			}
		}

		/// <summary>The caption rectangles of the visible tabs, left to right.</summary>
		private List<KeyValuePair<UltraTab, Rectangle>> GetCaptionBounds()
		{
			List<KeyValuePair<UltraTab, Rectangle>> result = new List<KeyValuePair<UltraTab, Rectangle>>();
			int header = this.HeaderHeight;
			if (header == 0)
				return result;
			int x = 2;
			foreach (UltraTab tab in this.tabs)
			{
				if (!tab.Visible)
					continue;
				int width = TextRenderer.MeasureText(tab.Text ?? string.Empty, this.Font).Width + 16;
				result.Add(new KeyValuePair<UltraTab, Rectangle>(tab, new Rectangle(x, 0, width, header)));
				x += width;
			}
			return result;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (this.initializing == 0 && this.selectedTab != null && this.selectedTab.TabPage != null)
				this.selectedTab.TabPage.Bounds = this.PageBounds;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			foreach (KeyValuePair<UltraTab, Rectangle> caption in this.GetCaptionBounds())
			{
				if (caption.Value.Contains(e.Location))
				{
					this.SelectTab(caption.Key);
					return;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (KeyValuePair<UltraTab, Rectangle> caption in this.GetCaptionBounds())
			{
				Font font = caption.Key == this.selectedTab ? new Font(this.Font, FontStyle.Bold) : this.Font;
				TextRenderer.DrawText(e.Graphics, caption.Key.Text, font, caption.Value, this.ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
				if (font != this.Font)
					font.Dispose();
			}
		}
	}

	/// <summary>The tabs of an <see cref="UltraTabControl"/>, found by index or key.</summary>
	public class UltraTabsCollection : IEnumerable
	{
		private readonly UltraTabControl control;
		private readonly List<UltraTab> list = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl control)
		{
			this.control = control;
		}

		public UltraTab this[int index]
		{
			get { return this.list[index]; }
		}

		/// <summary>The tab with that key; throws when there is none.</summary>
		public UltraTab this[string key]
		{
			get
			{
				foreach (UltraTab tab in this.list)
				{
					if (string.Equals(tab.Key, key, StringComparison.Ordinal))
						return tab;
				}
				throw new ArgumentException("No tab has the key '" + key + "'.", "key");
			}
		}

		/// <summary>Adds a tab with that key and caption, and its own page.</summary>
		public UltraTab Add(string key, string text)
		{
			UltraTab tab = new UltraTab(key);
			tab.Text = text;
			this.Add(tab);
			return tab;
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
				this.Add(tab);
		}

		private void Add(UltraTab tab)
		{
			this.list.Add(tab);
			tab.Control = this.control;
			this.control.OnTabAdded(tab);
		}

		public void Clear()
		{
			UltraTab[] removed = this.list.ToArray();
			this.list.Clear();
			this.control.OnTabsCleared(removed);
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}

	/// <summary>A tab: a key, a caption, a page, and whether it is shown and selected.</summary>
	public class UltraTab : Infragistics.Shared.KeyedSubObjectBase
	{
		private UltraTabControl control;
		private UltraTabPageControl tabPage;
		private string text;
		private string forceApplyResources;
		private bool visible = true;

		public UltraTab()
		{
		}

		internal UltraTab(string key) : base(key)
		{
		}

		internal UltraTabControl Control
		{
			get { return this.control; }
			set { this.control = value; }
		}

		internal bool OwnsTabPage { get; set; }

		public string Text
		{
			get { return this.text ?? string.Empty; }
			set
			{
				this.text = value;
				if (this.control != null)
					this.control.UpdatePages();
			}
		}

		public UltraTabPageControl TabPage
		{
			get { return this.tabPage; }
			set
			{
				this.tabPage = value;
				this.OwnsTabPage = false;
				if (this.control != null && value != null)
				{
					if (value.Parent != this.control)
						this.control.Controls.Add(value);
					this.control.UpdatePages();
				}
			}
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				if (this.control != null)
					this.control.OnTabVisibleChanged(this);
			}
		}

		/// <summary>True for the selected tab; setting true selects it (with the control's events).</summary>
		[Browsable(false)]
		public bool Selected
		{
			get { return this.control != null && this.control.SelectedTab == this; }
			set
			{
				if (value && this.control != null)
					this.control.SelectTab(this);
			}
		}

		public string ForceApplyResources
		{
			get { return this.forceApplyResources; }
			set { this.forceApplyResources = value; }
		}
	}

	/// <summary>The page of a tab. The shared controls it shows stay behind its own controls, at the end of
	/// <see cref="Control.Controls"/>, so the page's own controls keep their indexes.</summary>
	public class UltraTabPageControl : Control
	{
		public UltraTabPageControl()
		{
			this.SetStyle(ControlStyles.ContainerControl, true);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UltraTabControl tabControl = this.Parent as UltraTabControl;
			if (tabControl == null)
				return;
			foreach (Control shared in tabControl.SharedControls)
			{
				if (shared.Parent == this && shared != e.Control)
					shared.SendToBack();
			}
		}
	}

	/// <summary>The page that holds the shared controls while no tab is selected.</summary>
	public class UltraTabSharedControlsPage : UltraTabPageControl
	{
	}

	public class SelectedTabChangingEventArgs : CancelEventArgs
	{
		private readonly UltraTab tab;

		public SelectedTabChangingEventArgs(UltraTab tab)
		{
			this.tab = tab;
		}

		/// <summary>The tab about to be selected.</summary>
		public UltraTab Tab
		{
			get { return this.tab; }
		}
	}

	public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		private readonly UltraTab tab;

		public SelectedTabChangedEventArgs(UltraTab tab)
		{
			this.tab = tab;
		}

		/// <summary>The newly selected tab.</summary>
		public UltraTab Tab
		{
			get { return this.tab; }
		}
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class UltraTabControlUIElement : UIElement
	{
		public UltraTabControlUIElement(UIElement parent) : base(parent)
		{
		}
	}

	public enum UltraTabControlStyle
	{
		Default, Wizard, VisualStudio2005, ExplorerBarWaveMDI, ExplorerBarBackgroundGroupBox, Office2007Ribbon
	}
}
