// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (the ribbon model: tabs, contextual
// tab groups, groups, the quick access toolbar and the application menus), which can't be had here;
// written only from how this project's code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	#region Ribbon

	public class Ribbon : SubObjectBase
	{
		private readonly UltraToolbarsManager manager;
		private readonly RibbonTabCollection tabs;
		private readonly ContextualTabGroupsCollection contextualTabGroups;
		private readonly QuickAccessToolbar quickAccessToolbar;
		private readonly ApplicationMenu applicationMenu;
		private readonly ApplicationMenu2010 applicationMenu2010;
		private FileMenuStyle fileMenuStyle;
		private RibbonTab selectedTab;
		private bool isMinimized;

		internal Ribbon(UltraToolbarsManager manager)
		{
			this.manager = manager;
			this.tabs = new RibbonTabCollection(this);
			this.contextualTabGroups = new ContextualTabGroupsCollection(this);
			this.quickAccessToolbar = new QuickAccessToolbar(this);
			this.applicationMenu = new ApplicationMenu(this);
			this.applicationMenu2010 = new ApplicationMenu2010(this);
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.manager; }
		}

		public RibbonTabCollection Tabs
		{
			get { return this.tabs; }
		}

		public ContextualTabGroupsCollection ContextualTabGroups
		{
			get { return this.contextualTabGroups; }
		}

		public bool ShouldSerializeContextualTabGroups()
		{
			return this.contextualTabGroups.Count > 0;
		}

		public QuickAccessToolbar QuickAccessToolbar
		{
			get { return this.quickAccessToolbar; }
		}

		public ApplicationMenu ApplicationMenu
		{
			get { return this.applicationMenu; }
		}

		public ApplicationMenu2010 ApplicationMenu2010
		{
			get { return this.applicationMenu2010; }
		}

		public FileMenuStyle FileMenuStyle
		{
			get { return this.fileMenuStyle; }
			set { this.fileMenuStyle = value; }
		}

		public string FileMenuButtonCaptionResolved
		{
			get { return string.Empty; }
		}

		public RibbonTab SelectedTab
		{
			get { return this.selectedTab; }
			set { this.selectedTab = value; }
		}

		public bool IsMinimized
		{
			get { return this.isMinimized; }
			set { this.isMinimized = value; }
		}

		public void ResolveGroupCaptionAppearance(RibbonGroup group, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		internal RibbonGroup FindGroup(string tabKey, string groupKey)
		{
			foreach (RibbonTab tab in this.tabs.Items)
			{
				if (tabKey != null && tab.Key != tabKey)
					continue;

				RibbonGroup group = tab.Groups.Find(groupKey);
				if (group != null)
					return group;
			}
			return null;
		}

		/// <summary>A tab put into this ribbon: its contextual tab group and its tools become this manager's.</summary>
		internal void AttachTab(RibbonTab tab)
		{
			ContextualTabGroup group = tab.ContextualTabGroup;
			if (group != null && group.Ribbon != this)
			{
				ContextualTabGroup own = this.contextualTabGroups.Find(group.Key);
				if (own == null)
				{
					if (group.Ribbon == null)
						own = group;
					else
						own = new ContextualTabGroup(group.Key, group.Caption);
					this.contextualTabGroups.Add(own);
				}
				tab.ContextualTabGroup = own;
			}

			foreach (RibbonGroup ribbonGroup in tab.Groups.Items)
				this.AttachGroup(ribbonGroup, null);
		}

		internal void AttachGroup(RibbonGroup group, List<string> excludedToolKeys)
		{
			foreach (ToolBase tool in group.Tools.Items.ToArray())
			{
				if (excludedToolKeys != null && excludedToolKeys.Contains(tool.Key))
					group.Tools.RemoveInternal(tool);
				else
					this.manager.AttachInstance(tool, excludedToolKeys);
			}
		}

		internal void ClearForLoad()
		{
			foreach (RibbonTab tab in this.tabs.Items.ToArray())
				this.tabs.Remove(tab);
			this.contextualTabGroups.Clear();
			this.quickAccessToolbar.Tools.Clear();
			this.quickAccessToolbar.Location = QuickAccessToolbarLocation.AboveRibbon;
			this.quickAccessToolbar.Visible = true;
			this.applicationMenu.ClearForLoad();
			this.applicationMenu2010.ClearForLoad();
			this.fileMenuStyle = FileMenuStyle.Default;
			this.selectedTab = null;
			this.isMinimized = false;
		}
	}

	#endregion Ribbon

	#region Tabs

	public class RibbonTab : KeyedSubObjectBase
	{
		private readonly RibbonGroupCollection groups;
		private RibbonTabCollection parentCollection;
		private ContextualTabGroup contextualTabGroup;
		private string caption;
		private bool visible = true;
		private object ribbonCustomizedImage;
		private bool isStockItem;

		public RibbonTab(string key) : this(key, null)
		{
		}

		public RibbonTab(string key, string caption) : base(key)
		{
			this.caption = caption;
			this.groups = new RibbonGroupCollection(this);
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public RibbonGroupCollection Groups
		{
			get { return this.groups; }
		}

		public RibbonTabCollection ParentCollection
		{
			get { return this.parentCollection; }
		}

		internal void SetParentCollection(RibbonTabCollection collection)
		{
			this.parentCollection = collection;
		}

		public Ribbon Ribbon
		{
			get { return this.parentCollection != null ? this.parentCollection.Ribbon : null; }
		}

		public int Index
		{
			get { return this.parentCollection != null ? this.parentCollection.IndexOf(this) : -1; }
		}

		/// <summary>The tab's contextual tab group; setting it updates the groups' Tabs.</summary>
		public ContextualTabGroup ContextualTabGroup
		{
			get { return this.contextualTabGroup; }
			set
			{
				if (value == this.contextualTabGroup)
					return;

				if (this.contextualTabGroup != null)
					this.contextualTabGroup.TabList.Remove(this);

				this.contextualTabGroup = value;

				if (value != null && !value.TabList.Contains(this))
					value.TabList.Add(this);
			}
		}

		public bool IsStockItem
		{
			get
			{
				if (this.Ribbon != null)
					this.Ribbon.ToolbarsManager.EnsureRestorePoint();
				return this.isStockItem;
			}
		}

		internal bool IsStockItemField
		{
			get { return this.isStockItem; }
			set { this.isStockItem = value; }
		}

		public bool IsHiddenByMdiMerge
		{
			get { return false; }
		}

		/// <summary>The merged tab this one stands for: none (MDI merging is not part of the stand-in).</summary>
		public RibbonTab UnderlyingTab
		{
			get { return null; }
		}

		/// <summary>An image key (string) or an Image.</summary>
		public object RibbonCustomizedImage
		{
			get { return this.ribbonCustomizedImage; }
			set { this.ribbonCustomizedImage = value; }
		}

		public void ResolveTabItemAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		/// <summary>Moves the tab before or after <paramref name="target"/> in its collection; a null target means the end.</summary>
		public void Reposition(RibbonTab target, RelativePosition position)
		{
			RibbonTabCollection tabs = this.parentCollection;
			if (tabs == null || target == this)
				return;

			tabs.Items.Remove(this);

			int index = target != null ? tabs.Items.IndexOf(target) : -1;
			if (index < 0)
				index = tabs.Items.Count;
			else if (position == RelativePosition.After)
				index++;

			tabs.Items.Insert(index, this);
		}

		/// <summary>A run-time copy of the tab, its groups and their tools (without the excluded tools).</summary>
		public RibbonTab CloneForRibbonCustomization(List<string> excludedToolKeys)
		{
			RibbonTab clone = new RibbonTab(this.Key, this.caption);
			clone.visible = this.visible;
			clone.ribbonCustomizedImage = this.ribbonCustomizedImage;

			foreach (RibbonGroup group in this.groups.Items)
				clone.groups.InsertInternal(clone.groups.Count, group.CloneForRibbonCustomization(excludedToolKeys));

			return clone;
		}

		public void SynchronizeRibbonCustomizationMergedTabKey()
		{
		}
	}

	public class RibbonTabCollection : IEnumerable
	{
		private readonly Ribbon ribbon;
		internal readonly List<RibbonTab> Items = new List<RibbonTab>();

		internal RibbonTabCollection(Ribbon ribbon)
		{
			this.ribbon = ribbon;
		}

		public Ribbon Ribbon
		{
			get { return this.ribbon; }
		}

		public int Count
		{
			get { return this.Items.Count; }
		}

		public RibbonTab this[int index]
		{
			get { return this.Items[index]; }
		}

		public RibbonTab this[string key]
		{
			get
			{
				int index = this.IndexOf(key);
				if (index < 0)
					throw new KeyNotFoundException(key);
				return this.Items[index];
			}
		}

		public bool Exists(string key)
		{
			return this.IndexOf(key) >= 0;
		}

		public int IndexOf(string key)
		{
			return this.Items.FindIndex(t => t.Key == key);
		}

		public int IndexOf(RibbonTab tab)
		{
			return this.Items.IndexOf(tab);
		}

		public void Add(RibbonTab tab)
		{
			this.Insert(this.Items.Count, tab);
		}

		public void Insert(int index, RibbonTab tab)
		{
			if (tab == null)
				throw new ArgumentNullException("tab");
			if (tab.ParentCollection != null)
				tab.ParentCollection.Remove(tab);
			if (this.Exists(tab.Key))
				throw new ArgumentException("A tab with the key '" + tab.Key + "' already exists.", "tab");

			if (index < 0 || index > this.Items.Count)
				index = this.Items.Count;

			this.Items.Insert(index, tab);
			tab.SetParentCollection(this);
			this.ribbon.AttachTab(tab);
		}

		public void Remove(RibbonTab tab)
		{
			if (!this.Items.Remove(tab))
				return;

			tab.SetParentCollection(null);
			if (this.ribbon.SelectedTab == tab)
				this.ribbon.SelectedTab = null;
		}

		public IEnumerator GetEnumerator()
		{
			return this.Items.ToArray().GetEnumerator();
		}
	}

	#endregion Tabs

	#region Contextual tab groups

	public class ContextualTabGroup : KeyedSubObjectBase
	{
		internal readonly List<RibbonTab> TabList = new List<RibbonTab>();
		private readonly ContextualTabGroupTabsCollection tabs;
		private Ribbon ribbon;
		private string caption;

		public ContextualTabGroup(string key) : this(key, null)
		{
		}

		public ContextualTabGroup(string key, string caption) : base(key)
		{
			this.caption = caption;
			this.tabs = new ContextualTabGroupTabsCollection(this);
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public Ribbon Ribbon
		{
			get { return this.ribbon; }
		}

		internal void SetRibbon(Ribbon value)
		{
			this.ribbon = value;
		}

		/// <summary>The tabs of the ribbon that belong to this group (kept consistent with RibbonTab.ContextualTabGroup).</summary>
		public ContextualTabGroupTabsCollection Tabs
		{
			get { return this.tabs; }
		}
	}

	public class ContextualTabGroupTabsCollection : IEnumerable
	{
		private readonly ContextualTabGroup group;

		internal ContextualTabGroupTabsCollection(ContextualTabGroup group)
		{
			this.group = group;
		}

		// Tabs removed from the ribbon keep their group but are not listed.
		private List<RibbonTab> Listed
		{
			get { return this.group.TabList.FindAll(t => t.ParentCollection != null); }
		}

		public int Count
		{
			get { return this.Listed.Count; }
		}

		public RibbonTab this[int index]
		{
			get { return this.Listed[index]; }
		}

		public bool Contains(RibbonTab tab)
		{
			return this.Listed.Contains(tab);
		}

		public void Add(RibbonTab tab)
		{
			tab.ContextualTabGroup = this.group;
		}

		public void Remove(RibbonTab tab)
		{
			if (tab.ContextualTabGroup == this.group)
				tab.ContextualTabGroup = null;
		}

		public IEnumerator GetEnumerator()
		{
			return this.Listed.GetEnumerator();
		}
	}

	public class ContextualTabGroupsCollection : IEnumerable
	{
		private readonly Ribbon ribbon;
		private readonly List<ContextualTabGroup> items = new List<ContextualTabGroup>();

		internal ContextualTabGroupsCollection(Ribbon ribbon)
		{
			this.ribbon = ribbon;
		}

		public int Count
		{
			get { return this.items.Count; }
		}

		public ContextualTabGroup this[int index]
		{
			get { return this.items[index]; }
		}

		public ContextualTabGroup this[string key]
		{
			get
			{
				ContextualTabGroup group = this.Find(key);
				if (group == null)
					throw new KeyNotFoundException(key);
				return group;
			}
		}

		internal ContextualTabGroup Find(string key)
		{
			return this.items.Find(g => g.Key == key);
		}

		public bool Exists(string key)
		{
			return this.Find(key) != null;
		}

		public void Add(ContextualTabGroup group)
		{
			if (group == null)
				throw new ArgumentNullException("group");
			if (this.items.Contains(group))
				return;
			if (this.Exists(group.Key))
				throw new ArgumentException("A contextual tab group with the key '" + group.Key + "' already exists.", "group");

			this.items.Add(group);
			group.SetRibbon(this.ribbon);
		}

		public void Remove(ContextualTabGroup group)
		{
			if (!this.items.Remove(group))
				return;

			foreach (RibbonTab tab in group.TabList.ToArray())
				tab.ContextualTabGroup = null;
			group.SetRibbon(null);
		}

		internal void Clear()
		{
			foreach (ContextualTabGroup group in this.items.ToArray())
				this.Remove(group);
		}

		public IEnumerator GetEnumerator()
		{
			return this.items.ToArray().GetEnumerator();
		}
	}

	#endregion Contextual tab groups

	#region Groups

	public class RibbonGroup : KeyedSubObjectBase
	{
		private readonly ToolsCollection tools;
		private RibbonGroupCollection parentCollection;
		private string caption;
		private bool visible = true;
		private RibbonToolSize preferredToolSize;
		private RibbonGroupSettings settings;
		private object ribbonCustomizedCaptionImage;
		private object ribbonCustomizedCollapsedImage;
		private bool isStockItem;

		public RibbonGroup(string key) : this(key, null)
		{
		}

		public RibbonGroup(string key, string caption) : base(key)
		{
			this.caption = caption;
			this.tools = new ToolsCollection(this);
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public ToolsCollection Tools
		{
			get { return this.tools; }
		}

		public RibbonGroupCollection ParentCollection
		{
			get { return this.parentCollection; }
		}

		internal void SetParentCollection(RibbonGroupCollection collection)
		{
			this.parentCollection = collection;
		}

		public RibbonTab Tab
		{
			get { return this.parentCollection != null ? this.parentCollection.Tab : null; }
		}

		public Ribbon Ribbon
		{
			get { return this.Tab != null ? this.Tab.Ribbon : null; }
		}

		public RibbonToolSize PreferredToolSize
		{
			get { return this.preferredToolSize; }
			set { this.preferredToolSize = value; }
		}

		public bool HasSettings
		{
			get { return this.settings != null; }
		}

		public RibbonGroupSettings Settings
		{
			get
			{
				if (this.settings == null)
					this.settings = new RibbonGroupSettings();
				return this.settings;
			}
		}

		/// <summary>An image key (string) or an Image.</summary>
		public object RibbonCustomizedCaptionImage
		{
			get { return this.ribbonCustomizedCaptionImage; }
			set { this.ribbonCustomizedCaptionImage = value; }
		}

		/// <summary>An image key (string) or an Image.</summary>
		public object RibbonCustomizedCollapsedImage
		{
			get { return this.ribbonCustomizedCollapsedImage; }
			set { this.ribbonCustomizedCollapsedImage = value; }
		}

		public bool IsStockItem
		{
			get
			{
				if (this.Ribbon != null)
					this.Ribbon.ToolbarsManager.EnsureRestorePoint();
				return this.isStockItem;
			}
		}

		internal bool IsStockItemField
		{
			get { return this.isStockItem; }
			set { this.isStockItem = value; }
		}

		public bool IsHiddenByMdiMerge
		{
			get { return false; }
		}

		/// <summary>The MDI child group merged into this one: none.</summary>
		public RibbonGroup UnderlyingMdiGroup
		{
			get { return null; }
		}

		/// <summary>The group itself (no MDI merging).</summary>
		public RibbonGroup UnderlyingGroup
		{
			get { return this; }
		}

		/// <summary>A run-time copy of the group and its tools (without the excluded tools).</summary>
		public RibbonGroup CloneForRibbonCustomization(List<string> excludedToolKeys)
		{
			RibbonGroup clone = new RibbonGroup(this.Key, this.caption);
			clone.visible = this.visible;
			clone.preferredToolSize = this.preferredToolSize;
			if (this.settings != null)
				clone.Settings.CanCollapse = this.settings.CanCollapse;
			clone.ribbonCustomizedCaptionImage = this.ribbonCustomizedCaptionImage;
			clone.ribbonCustomizedCollapsedImage = this.ribbonCustomizedCollapsedImage;

			foreach (ToolBase tool in this.tools.Items)
			{
				if (excludedToolKeys != null && excludedToolKeys.Contains(tool.Key))
					continue;

				ToolBase copy = tool.CloneTool(false);
				copy.CopyInstanceValues(tool);
				clone.tools.InsertInternal(clone.tools.Count, copy);
			}

			return clone;
		}

		/// <summary>Puts the group on the QAT at <paramref name="index"/>, as an instance of a PopupRibbonGroupTool
		/// (a root tool for the group is added to the manager when missing).</summary>
		public void InsertIntoQuickAccessToolbar(int index)
		{
			Ribbon ribbon = this.Ribbon;
			if (ribbon == null)
				throw new InvalidOperationException("The group is not on a ribbon.");

			UltraToolbarsManager manager = ribbon.ToolbarsManager;
			PopupRibbonGroupTool root = null;

			foreach (ToolBase tool in manager.Tools.Items)
			{
				PopupRibbonGroupTool groupTool = tool as PopupRibbonGroupTool;
				if (groupTool != null && groupTool.Group == this)
				{
					root = groupTool;
					break;
				}
			}

			if (root == null)
			{
				string baseKey = "RibbonGroup:" + this.Tab.Key + ":" + this.Key;
				string key = baseKey;
				for (int i = 1; manager.Tools.Exists(key); i++)
					key = baseKey + "_" + i;

				root = new PopupRibbonGroupTool(key);
				root.SharedProps.Group = this;
				root.SharedProps.Caption = this.caption;
				manager.Tools.Add(root);
			}

			ToolsCollection qatTools = ribbon.QuickAccessToolbar.Tools;
			foreach (ToolBase tool in qatTools.Items.ToArray())
			{
				if (tool.Key == root.Key)
					qatTools.RemoveInternal(tool);
			}

			qatTools.InsertInternal(index, root.CloneTool(true));
		}
	}

	public class RibbonGroupSettings
	{
		private DefaultableBoolean canCollapse;

		public DefaultableBoolean CanCollapse
		{
			get { return this.canCollapse; }
			set { this.canCollapse = value; }
		}
	}

	public class RibbonGroupCollection : IEnumerable
	{
		private readonly RibbonTab tab;
		internal readonly List<RibbonGroup> Items = new List<RibbonGroup>();

		internal RibbonGroupCollection(RibbonTab tab)
		{
			this.tab = tab;
		}

		public RibbonTab Tab
		{
			get { return this.tab; }
		}

		public int Count
		{
			get { return this.Items.Count; }
		}

		public RibbonGroup this[int index]
		{
			get { return this.Items[index]; }
		}

		public RibbonGroup this[string key]
		{
			get
			{
				RibbonGroup group = this.Find(key);
				if (group == null)
					throw new KeyNotFoundException(key);
				return group;
			}
		}

		internal RibbonGroup Find(string key)
		{
			return this.Items.Find(g => g.Key == key);
		}

		public bool Exists(string key)
		{
			return this.Find(key) != null;
		}

		public int IndexOf(RibbonGroup group)
		{
			return this.Items.IndexOf(group);
		}

		public void Add(RibbonGroup group)
		{
			this.Insert(this.Items.Count, group);
		}

		public void Insert(int index, RibbonGroup group)
		{
			this.InsertGroupInternal(index, group, false, null);
		}

		/// <summary>Inserts the group; its tools become instances of this manager's root tools (the excluded ones are dropped).</summary>
		public void InsertGroupInternal(int index, RibbonGroup group, bool isMdiMerge, List<string> excludedToolKeys)
		{
			if (group == null)
				throw new ArgumentNullException("group");
			if (group.ParentCollection != null)
				group.ParentCollection.Remove(group);
			if (this.Exists(group.Key))
				throw new ArgumentException("A group with the key '" + group.Key + "' already exists in the tab.", "group");

			this.InsertInternal(index, group);

			Ribbon ribbon = this.tab.Ribbon;
			if (ribbon != null)
				ribbon.AttachGroup(group, excludedToolKeys);
		}

		internal void InsertInternal(int index, RibbonGroup group)
		{
			if (index < 0 || index > this.Items.Count)
				index = this.Items.Count;

			this.Items.Insert(index, group);
			group.SetParentCollection(this);
		}

		public void Remove(RibbonGroup group)
		{
			if (this.Items.Remove(group))
				group.SetParentCollection(null);
		}

		public IEnumerator GetEnumerator()
		{
			return this.Items.ToArray().GetEnumerator();
		}
	}

	#endregion Groups

	#region Quick access toolbar and application menus

	public class QuickAccessToolbar : SubObjectBase
	{
		private readonly Ribbon ribbon;
		private readonly ToolsCollection tools;
		private QuickAccessToolbarLocation location;
		private bool visible = true;

		internal QuickAccessToolbar(Ribbon ribbon)
		{
			this.ribbon = ribbon;
			this.tools = new ToolsCollection(this);
		}

		public Ribbon Ribbon
		{
			get { return this.ribbon; }
		}

		public ToolsCollection Tools
		{
			get { return this.tools; }
		}

		public QuickAccessToolbarLocation Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public bool CanAddTool(ToolBase tool, ToolsCollection tools)
		{
			return tool != null && tool.CanAddToQuickAccessToolbarsInternal;
		}

		/// <summary>Takes the location, visibility and tools (as this manager's instances) of another QAT.</summary>
		public void InitializeFromQAT(QuickAccessToolbar source)
		{
			if (source == null || source == this)
				return;

			this.location = source.location;
			this.visible = source.visible;
			this.tools.Clear();

			foreach (ToolBase tool in source.tools.Items.ToArray())
			{
				ToolBase inserted = null;
				PopupRibbonGroupTool groupTool = tool as PopupRibbonGroupTool;

				if (groupTool != null)
				{
					RibbonGroup group = groupTool.Group;
					if (group != null && group.Ribbon != this.ribbon)
						group = this.ribbon.FindGroup(group.Tab != null ? group.Tab.Key : null, group.Key);

					if (group != null && group.Ribbon == this.ribbon)
					{
						group.InsertIntoQuickAccessToolbar(this.tools.Count);
						inserted = this.tools[this.tools.Count - 1];
					}
				}
				else
				{
					inserted = this.tools.InsertToolForRibbonCustomization(this.tools.Count, tool, true, null);
				}

				if (inserted != null)
					inserted.IsStockItemField = tool.IsStockItemField;
			}
		}
	}

	/// <summary>A tool area, footer toolbar or navigation menu of an application menu.</summary>
	public class ApplicationMenuArea : SubObjectBase
	{
		private readonly Ribbon ribbon;
		private readonly ToolsCollection tools;
		private readonly ApplicationMenuAreaSettings settings = new ApplicationMenuAreaSettings();

		internal ApplicationMenuArea(Ribbon ribbon)
		{
			this.ribbon = ribbon;
			this.tools = new ToolsCollection(this);
		}

		public Ribbon Ribbon
		{
			get { return this.ribbon; }
		}

		public ToolsCollection Tools
		{
			get { return this.tools; }
		}

		public ApplicationMenuAreaSettings Settings
		{
			get { return this.settings; }
		}
	}

	public class ApplicationMenuAreaSettings
	{
		private DefaultableBoolean useLargeImages;

		public DefaultableBoolean UseLargeImages
		{
			get { return this.useLargeImages; }
			set { this.useLargeImages = value; }
		}
	}

	public class ApplicationMenu : SubObjectBase
	{
		private readonly Ribbon ribbon;
		private ApplicationMenuArea toolAreaLeft;
		private ApplicationMenuArea toolAreaRight;
		private ApplicationMenuArea footerToolbar;

		internal ApplicationMenu(Ribbon ribbon)
		{
			this.ribbon = ribbon;
		}

		public ApplicationMenuArea ToolAreaLeft
		{
			get
			{
				if (this.toolAreaLeft == null)
					this.toolAreaLeft = new ApplicationMenuArea(this.ribbon);
				return this.toolAreaLeft;
			}
		}

		public bool HasToolAreaLeft
		{
			get { return this.toolAreaLeft != null; }
		}

		public ApplicationMenuArea ToolAreaRight
		{
			get
			{
				if (this.toolAreaRight == null)
					this.toolAreaRight = new ApplicationMenuArea(this.ribbon);
				return this.toolAreaRight;
			}
		}

		public bool HasToolAreaRight
		{
			get { return this.toolAreaRight != null; }
		}

		public ApplicationMenuArea FooterToolbar
		{
			get
			{
				if (this.footerToolbar == null)
					this.footerToolbar = new ApplicationMenuArea(this.ribbon);
				return this.footerToolbar;
			}
		}

		public bool HasFooterToolbar
		{
			get { return this.footerToolbar != null; }
		}

		internal void AddToolCollections(List<ToolsCollection> collections)
		{
			if (this.toolAreaLeft != null)
				collections.Add(this.toolAreaLeft.Tools);
			if (this.toolAreaRight != null)
				collections.Add(this.toolAreaRight.Tools);
			if (this.footerToolbar != null)
				collections.Add(this.footerToolbar.Tools);
		}

		internal void ClearForLoad()
		{
			this.toolAreaLeft = ClearArea(this.toolAreaLeft);
			this.toolAreaRight = ClearArea(this.toolAreaRight);
			this.footerToolbar = ClearArea(this.footerToolbar);
		}

		internal static ApplicationMenuArea ClearArea(ApplicationMenuArea area)
		{
			if (area != null)
				area.Tools.Clear();
			return null;
		}
	}

	public class ApplicationMenu2010 : SubObjectBase
	{
		private readonly Ribbon ribbon;
		private ApplicationMenuArea navigationMenu;

		internal ApplicationMenu2010(Ribbon ribbon)
		{
			this.ribbon = ribbon;
		}

		public ApplicationMenuArea NavigationMenu
		{
			get
			{
				if (this.navigationMenu == null)
					this.navigationMenu = new ApplicationMenuArea(this.ribbon);
				return this.navigationMenu;
			}
		}

		public bool HasNavigationMenu
		{
			get { return this.navigationMenu != null; }
		}

		internal void AddToolCollections(List<ToolsCollection> collections)
		{
			if (this.navigationMenu != null)
				collections.Add(this.navigationMenu.Tools);
		}

		internal void ClearForLoad()
		{
			this.navigationMenu = ApplicationMenu.ClearArea(this.navigationMenu);
		}
	}

	#endregion Quick access toolbar and application menus
}
