// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (the tools and their collections),
// which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
	#region ToolBase

	/// <summary>A tool. A tool in the manager's Tools is a root tool; the tools in menus, ribbon groups, the QAT and
	/// the application menu are instances, which share the SharedProps of the root tool with the same key.</summary>
	public abstract class ToolBase : Infragistics.Shared.KeyedSubObjectBase
	{
		private SharedProps sharedProps;
		private InstanceProps instanceProps;
		private ToolsCollectionBase parentCollection;
		private string customizedCaption;
		private DefaultableBoolean ribbonCustomizedVisibility;
		private object ribbonCustomizedSmallImage;
		private object ribbonCustomizedLargeImage;
		private RibbonToolSize ribbonCustomizedPreferredSize;
		private RibbonToolSize ribbonCustomizedMinimumSize;
		private bool isStockItem;

		protected ToolBase(string key) : base(key)
		{
			this.sharedProps = new SharedProps(this);
		}

		#region Shared and instance properties

		public SharedProps SharedProps
		{
			get
			{
				this.EnsureLinked();
				return this.sharedProps;
			}
		}

		public SharedProps SharedPropsInternal
		{
			get { return this.SharedProps; }
		}

		public InstanceProps InstanceProps
		{
			get
			{
				if (this.instanceProps == null)
					this.instanceProps = new InstanceProps();
				return this.instanceProps;
			}
		}

		internal InstanceProps InstancePropsOrNull
		{
			get { return this.instanceProps; }
		}

		internal SharedProps SharedPropsField
		{
			get { return this.sharedProps; }
		}

		internal bool IsLinked
		{
			get { return this.sharedProps.RootTool != this; }
		}

		// An instance put in a collection before its root tool was in the manager (designer code) finds its root
		// when first asked.
		private void EnsureLinked()
		{
			if (this.IsLinked || this.parentCollection == null || this.parentCollection is RootToolsCollection)
				return;

			UltraToolbarsManager manager = this.parentCollection.Manager;
			if (manager == null)
				return;

			ToolBase root = manager.Tools.Find(this.Key);
			if (root != null && root != this)
				this.LinkTo(root);
		}

		internal void LinkTo(ToolBase root)
		{
			SharedProps newProps = root.sharedProps;
			if (newProps == this.sharedProps)
				return;

			bool registered = this.parentCollection is ToolsCollection;
			if (registered && this.IsLinked)
				this.sharedProps.UnregisterInstance(this);

			this.sharedProps = newProps;

			if (registered)
				this.sharedProps.RegisterInstance(this);
		}

		internal void BecomeRoot()
		{
			if (this.IsLinked)
				this.sharedProps = this.sharedProps.CloneValues(this);
		}

		internal void SetSharedProps(SharedProps props)
		{
			this.sharedProps = props;
		}

		/// <summary>Copies what belongs to the instance (not the shared props).</summary>
		internal void CopyInstanceValues(ToolBase source)
		{
			if (source.instanceProps != null)
				this.InstanceProps.CopyFrom(source.instanceProps);
			else
				this.instanceProps = null;

			this.customizedCaption = source.customizedCaption;
			this.ribbonCustomizedVisibility = source.ribbonCustomizedVisibility;
			this.ribbonCustomizedSmallImage = source.ribbonCustomizedSmallImage;
			this.ribbonCustomizedLargeImage = source.ribbonCustomizedLargeImage;
			this.ribbonCustomizedPreferredSize = source.ribbonCustomizedPreferredSize;
			this.ribbonCustomizedMinimumSize = source.ribbonCustomizedMinimumSize;
		}

		#endregion Shared and instance properties

		#region Cloning

		/// <summary>Creates a tool of the same type and key; the derived class calls <see cref="InitializeFrom"/>.</summary>
		protected abstract ToolBase Clone(bool cloneNewInstance);

		internal ToolBase CloneTool(bool cloneNewInstance)
		{
			return this.Clone(cloneNewInstance);
		}

		/// <summary>Shares the SharedProps of <paramref name="source"/>; unless <paramref name="cloneNewInstance"/>,
		/// also copies its instance values.</summary>
		protected virtual void InitializeFrom(ToolBase source, bool cloneNewInstance)
		{
			this.sharedProps = source.SharedProps;

			if (!cloneNewInstance)
				this.CopyInstanceValues(source);
		}

		#endregion Cloning

		#region Position

		public ToolsCollectionBase ParentCollection
		{
			get { return this.parentCollection; }
		}

		internal void SetParentCollection(ToolsCollectionBase collection)
		{
			this.parentCollection = collection;
		}

		public int Index
		{
			get { return this.parentCollection != null ? this.parentCollection.IndexOf(this) : -1; }
		}

		public bool IsRootTool
		{
			get { return this.parentCollection is RootToolsCollection; }
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				RootToolsCollection rootTools = this.parentCollection as RootToolsCollection;
				if (rootTools != null)
					return rootTools.Manager;

				ToolBase root = this.SharedProps.RootTool;
				if (root != null && root != this)
					return root.ToolbarsManager;

				return this.parentCollection != null ? this.parentCollection.Manager : null;
			}
		}

		/// <summary>The object whose collection holds the tool: the manager, a menu, a ribbon group, the QAT or an
		/// application menu area.</summary>
		public object Owner
		{
			get { return this.parentCollection != null ? this.parentCollection.Owner : null; }
		}

		public object OwningToolbarBase
		{
			get
			{
				object owner = this.Owner;
				return owner is QuickAccessToolbar || owner is ApplicationMenuArea ? owner : null;
			}
		}

		public RibbonGroup OwningRibbonGroup
		{
			get { return this.Owner as RibbonGroup; }
		}

		public PopupMenuTool OwningMenu
		{
			get { return this.Owner as PopupMenuTool; }
		}

		public bool OwnerIsApplicationMenuAreaBase
		{
			get { return this.Owner is ApplicationMenuArea; }
		}

		/// <summary>MDI merging is not part of the stand-in: a tool is its own underlying tool.</summary>
		public ToolBase UnderlyingTool
		{
			get { return this; }
		}

		public bool GetIsHiddenByMdiMerge()
		{
			return false;
		}

		#endregion Position

		#region Captions and state

		public string CaptionResolved
		{
			get
			{
				if (!string.IsNullOrEmpty(this.customizedCaption))
					return this.customizedCaption;

				if (this.instanceProps != null && !string.IsNullOrEmpty(this.instanceProps.Caption))
					return this.instanceProps.Caption;

				string caption = this.SharedProps.Caption;
				return string.IsNullOrEmpty(caption) ? this.Key : caption;
			}
		}

		public string CustomizerCaptionResolved
		{
			get { return this.CaptionResolved; }
		}

		public string CustomizedCaption
		{
			get { return this.customizedCaption; }
			set { this.customizedCaption = value; }
		}

		public bool EnabledResolved
		{
			get { return this.SharedProps.Enabled; }
		}

		internal bool VisibleResolved
		{
			get
			{
				return this.SharedProps.Visible &&
					(this.instanceProps == null || this.instanceProps.Visible != DefaultableBoolean.False);
			}
		}

		public Control Control
		{
			get { return this.SharedProps.Control; }
		}

		/// <summary>The element a shown popup window made for this tool, or null.</summary>
		public UIElement UIElement
		{
			get { return PopupMenuWindow.GetElement(this); }
		}

		public bool IsPopularCommand
		{
			get { return this.SharedProps.IsPopularCommand; }
			set { this.SharedProps.IsPopularCommand = value; }
		}

		public bool IsVisibleInCustomizer
		{
			get { return this.IsVisibleInCustomizerInternal; }
		}

		internal virtual bool IsVisibleInCustomizerInternal
		{
			get { return true; }
		}

		public bool IsVisibleOnRibbonGroupInternal
		{
			get { return this.CanBeOnRibbonGroup; }
		}

		internal virtual bool CanBeOnRibbonGroup
		{
			get { return true; }
		}

		public bool CanAddToQuickAccessToolbarsInternal
		{
			get { return this.CanBeOnQuickAccessToolbar; }
		}

		internal virtual bool CanBeOnQuickAccessToolbar
		{
			get { return true; }
		}

		public bool AllowMultipleInstancesResolved
		{
			get { return this.AllowsMultipleInstances; }
		}

		internal virtual bool AllowsMultipleInstances
		{
			get { return true; }
		}

		/// <summary>True for items of the restore point, false for items created at run time.</summary>
		public bool IsStockItem
		{
			get
			{
				UltraToolbarsManager manager = this.ToolbarsManager;
				if (manager != null)
					manager.EnsureRestorePoint();
				return this.isStockItem;
			}
			set { this.isStockItem = value; }
		}

		internal bool IsStockItemField
		{
			get { return this.isStockItem; }
			set { this.isStockItem = value; }
		}

		#endregion Captions and state

		#region Ribbon customization

		public DefaultableBoolean RibbonCustomizedVisibility
		{
			get { return this.ribbonCustomizedVisibility; }
			set { this.ribbonCustomizedVisibility = value; }
		}

		/// <summary>An image key (string) or an Image.</summary>
		public object RibbonCustomizedSmallImage
		{
			get { return this.ribbonCustomizedSmallImage; }
			set { this.ribbonCustomizedSmallImage = value; }
		}

		/// <summary>An image key (string) or an Image.</summary>
		public object RibbonCustomizedLargeImage
		{
			get { return this.ribbonCustomizedLargeImage; }
			set { this.ribbonCustomizedLargeImage = value; }
		}

		public RibbonToolSize RibbonCustomizedPreferredSize
		{
			get { return this.ribbonCustomizedPreferredSize; }
			set { this.ribbonCustomizedPreferredSize = value; }
		}

		public RibbonToolSize RibbonCustomizedMinimumSize
		{
			get { return this.ribbonCustomizedMinimumSize; }
			set { this.ribbonCustomizedMinimumSize = value; }
		}

		#endregion Ribbon customization

		#region Activation and clicking

		public bool IsActiveTool
		{
			get
			{
				UltraToolbarsManager manager = this.ToolbarsManager;
				return manager != null && manager.ActiveTool == this;
			}
			set
			{
				UltraToolbarsManager manager = this.ToolbarsManager;
				if (manager == null)
					return;

				if (value)
					manager.SetActiveTool(this);
				else if (manager.ActiveTool == this)
					manager.SetActiveTool(null);
			}
		}

		public void BringIntoView()
		{
		}

		public event ToolClickEventHandler ToolClick
		{
			add { this.SharedProps.ToolClickHandler += value; }
			remove { this.SharedProps.ToolClickHandler -= value; }
		}

		/// <summary>Stand-in automation of a user's click on this tool: unless it is disabled or hidden, the open
		/// popups close (each raising OnAfterToolCloseup), then ToolClick is raised, with this tool, on the tool and
		/// on the manager.</summary>
		public void PerformClick()
		{
			if (!this.EnabledResolved || !this.VisibleResolved)
				return;

			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager != null)
				manager.CloseAllPopups();

			this.OnClicking();
			this.RaiseToolClick(null);
		}

		internal virtual void OnClicking()
		{
		}

		internal void RaiseToolClick(ListToolItem listToolItem)
		{
			ToolClickEventArgs e = new ToolClickEventArgs(this, listToolItem);

			ToolClickEventHandler handler = this.SharedProps.ToolClickHandler;
			if (handler != null)
				handler(this, e);

			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager != null)
				manager.FireToolClick(e);
		}

		#endregion Activation and clicking

		#region Overridables (drawing and keyboard; nothing is drawn)

		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		protected virtual void AdjustMenuItemSize(ref Size size)
		{
		}

		protected virtual AccessibleRole DefaultAccessibleRole
		{
			get { return AccessibleRole.MenuItem; }
		}

		protected virtual string DefaultAction
		{
			get { return null; }
		}

		protected virtual bool DrawAsActive
		{
			get { return true; }
		}

		protected virtual UIElement GetMenuUIElement(ToolBase tool, UIElement parentElement, object menuItemContext)
		{
			return null;
		}

		internal UIElement CreateMenuUIElement(UIElement parentElement, Size size)
		{
			UIElement element = this.GetMenuUIElement(this, parentElement, null);
			if (element != null)
			{
				this.AdjustMenuItemSize(ref size);
				element.Rect = new Rectangle(Point.Empty, size);
			}
			return element;
		}

		protected virtual Type GetMenuUIElementType()
		{
			return typeof(PopupMenuItemUIElement);
		}

		protected virtual Type GetToolbarUIElementType()
		{
			return null;
		}

		protected virtual bool IsVisibleOnMenus
		{
			get { return true; }
		}

		protected virtual bool IsPressed
		{
			get { return false; }
		}

		protected virtual void OnDeactivate()
		{
		}

		internal void Deactivate()
		{
			this.OnDeactivate();
		}

		protected virtual bool PreProcessNavigationKey(Keys keyCode)
		{
			return false;
		}

		protected virtual void PostProcessNavigationKey(Keys keyCode)
		{
		}

		public virtual UIRole UIRoleOnMenus
		{
			get { return null; }
		}

		public virtual UIRole UIRoleOnRibbonGroups
		{
			get { return null; }
		}

		public virtual UIRole UIRoleOnToolbars
		{
			get { return null; }
		}

		#endregion Overridables
	}

	#endregion ToolBase

	#region SharedProps, InstanceProps

	/// <summary>The properties all instances of a tool share with its root tool.</summary>
	public class SharedProps
	{
		private readonly ToolBase rootTool;
		private readonly List<ToolBase> instances = new List<ToolBase>();
		private string caption = string.Empty;
		private bool enabled = true;
		private bool visible = true;
		private ToolAppearances appearancesSmall;
		private ToolsCollection menuTools;
		private PopupMenuToolSettings menuSettings;

		internal bool IsChecked;
		internal Control Control;
		internal bool IsPopularCommand;
		internal RibbonGroup Group;
		internal ToolClickEventHandler ToolClickHandler;

		internal SharedProps(ToolBase rootTool)
		{
			this.rootTool = rootTool;
		}

		public ToolBase RootTool
		{
			get { return this.rootTool; }
		}

		/// <summary>The instances of the tool that are in the root tool's manager (not in removed tabs or groups).</summary>
		public ReadOnlyCollection<ToolBase> ToolInstances
		{
			get
			{
				UltraToolbarsManager manager = this.rootTool.ToolbarsManager;
				return this.instances.FindAll(i => i.ParentCollection != null && i.ParentCollection.Manager == manager).AsReadOnly();
			}
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value ?? string.Empty; }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public ToolAppearances AppearancesSmall
		{
			get
			{
				if (this.appearancesSmall == null)
					this.appearancesSmall = new ToolAppearances();
				return this.appearancesSmall;
			}
		}

		/// <summary>A menu's tools, shared by the menu and its instances.</summary>
		internal ToolsCollection MenuToolsOrNull
		{
			get { return this.menuTools; }
		}

		internal ToolsCollection MenuTools
		{
			get
			{
				if (this.menuTools == null)
					this.menuTools = new ToolsCollection(this.rootTool);
				return this.menuTools;
			}
		}

		internal PopupMenuToolSettings MenuSettings
		{
			get
			{
				if (this.menuSettings == null)
					this.menuSettings = new PopupMenuToolSettings();
				return this.menuSettings;
			}
		}

		internal ToolBase[] AllInstances
		{
			get { return this.instances.ToArray(); }
		}

		internal void RegisterInstance(ToolBase tool)
		{
			if (!this.instances.Contains(tool))
				this.instances.Add(tool);
		}

		internal void UnregisterInstance(ToolBase tool)
		{
			this.instances.Remove(tool);
		}

		/// <summary>A copy of the values for another root tool (no instances, no menu tools, no handlers).</summary>
		internal SharedProps CloneValues(ToolBase newRoot)
		{
			SharedProps copy = new SharedProps(newRoot);
			copy.caption = this.caption;
			copy.enabled = this.enabled;
			copy.visible = this.visible;
			copy.appearancesSmall = this.appearancesSmall;
			if (this.menuSettings != null)
				copy.MenuSettings.LabelDisplayStyle = this.menuSettings.LabelDisplayStyle;
			copy.IsChecked = this.IsChecked;
			copy.Control = this.Control;
			copy.IsPopularCommand = this.IsPopularCommand;
			copy.Group = this.Group;
			return copy;
		}
	}

	/// <summary>The properties of one instance of a tool.</summary>
	public class InstanceProps
	{
		private string caption;
		private DefaultableBoolean visible;
		private bool isFirstInGroup;

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public DefaultableBoolean Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public bool IsFirstInGroup
		{
			get { return this.isFirstInGroup; }
			set { this.isFirstInGroup = value; }
		}

		internal void CopyFrom(InstanceProps source)
		{
			this.caption = source.caption;
			this.visible = source.visible;
			this.isFirstInGroup = source.isFirstInGroup;
		}
	}

	/// <summary>The appearances of a tool (kept, not drawn).</summary>
	public class ToolAppearances
	{
		private AppearanceBase appearance;
		private AppearanceBase hotTrackAppearance;
		private AppearanceBase pressedAppearance;

		public AppearanceBase Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; }
		}

		public AppearanceBase HotTrackAppearance
		{
			get { return this.hotTrackAppearance; }
			set { this.hotTrackAppearance = value; }
		}

		public AppearanceBase PressedAppearance
		{
			get { return this.pressedAppearance; }
			set { this.pressedAppearance = value; }
		}
	}

	public class PopupMenuToolSettings
	{
		private LabelMenuDisplayStyle labelDisplayStyle;

		public LabelMenuDisplayStyle LabelDisplayStyle
		{
			get { return this.labelDisplayStyle; }
			set { this.labelDisplayStyle = value; }
		}
	}

	#endregion SharedProps, InstanceProps

	#region Tool types

	public abstract class PopupToolBase : ToolBase
	{
		protected PopupToolBase(string key) : base(key)
		{
		}

		public DropDownArrowStyle DropDownArrowStyleResolved
		{
			get { return DropDownArrowStyle.Standard; }
		}
	}

	/// <summary>A menu. Its Tools are shared by the root menu and its instances. ShowPopup opens it (nothing is
	/// shown); a click on one of its tools (<see cref="ToolBase.PerformClick"/>) or ClosePopup closes it.</summary>
	public class PopupMenuTool : PopupToolBase
	{
		private bool isOpen;

		public PopupMenuTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			PopupMenuTool clone = new PopupMenuTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		public ToolsCollection Tools
		{
			get { return this.SharedProps.MenuTools; }
		}

		public PopupMenuToolSettings Settings
		{
			get { return this.SharedProps.MenuSettings; }
		}

		public bool Checked
		{
			get { return this.SharedProps.IsChecked; }
			set { this.SharedProps.IsChecked = value; }
		}

		public bool IsOpen
		{
			get { return this.isOpen; }
		}

		internal void SetOpen(bool value)
		{
			this.isOpen = value;
		}

		/// <summary>Besides the state, a plain window shows the menu at <paramref name="location"/>.</summary>
		public void ShowPopup(Point location, Control sourceControl)
		{
			this.ShowPopup(sourceControl);
			if (this.isOpen)
				PopupMenuWindow.Open(this, location, sourceControl);
		}

		/// <summary>A drop-down: besides the state, a plain window shows the menu at <paramref name="location"/>.</summary>
		public void ShowPopup(Point location, Rectangle exclusionRect, DropDownPosition dropDownPosition, Control owner, bool ignoreMouseUp, Control sourceControl)
		{
			this.ShowPopup(sourceControl ?? owner);
			if (this.isOpen)
				PopupMenuWindow.Open(this, location, owner);
		}

		private void ShowPopup(Control sourceControl)
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager != null)
				manager.OpenPopup(this, sourceControl);
		}

		public void ClosePopup()
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager != null)
				manager.ClosePopup(this);
			else
				this.isOpen = false;
		}

		protected virtual bool DisplayAsPressedWhenAnyChildMenuItemIsPressed
		{
			get { return false; }
		}
	}

	/// <summary>The QAT's stand-in for a ribbon group.</summary>
	public class PopupRibbonGroupTool : PopupToolBase
	{
		public PopupRibbonGroupTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			PopupRibbonGroupTool clone = new PopupRibbonGroupTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		public RibbonGroup Group
		{
			get { return this.SharedProps.Group; }
		}

		internal override bool IsVisibleInCustomizerInternal
		{
			get { return false; }
		}

		internal override bool CanBeOnRibbonGroup
		{
			get { return false; }
		}

		internal override bool AllowsMultipleInstances
		{
			get { return false; }
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ButtonTool clone = new ButtonTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}
	}

	/// <summary>A button with a checked state (shared by its instances); a click toggles it.</summary>
	public class StateButtonTool : ToolBase
	{
		public StateButtonTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			StateButtonTool clone = new StateButtonTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		public bool Checked
		{
			get { return this.SharedProps.IsChecked; }
			set { this.SharedProps.IsChecked = value; }
		}

		internal override void OnClicking()
		{
			this.Checked = !this.Checked;
		}
	}

	/// <summary>Hosts a control (shared by its instances).</summary>
	public class ControlContainerTool : ToolBase
	{
		public ControlContainerTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ControlContainerTool clone = new ControlContainerTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		public new Control Control
		{
			get { return this.SharedProps.Control; }
			set { this.SharedProps.Control = value; }
		}

		internal override bool CanBeOnQuickAccessToolbar
		{
			get { return false; }
		}

		internal override bool AllowsMultipleInstances
		{
			get { return false; }
		}
	}

	public class LabelTool : ToolBase
	{
		public LabelTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			LabelTool clone = new LabelTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		internal override bool CanBeOnQuickAccessToolbar
		{
			get { return false; }
		}
	}

	/// <summary>A list of items in a menu; each instance holds its own items. A click on an item
	/// (<see cref="ListToolItem.PerformClick"/>) raises ToolClick with the item.</summary>
	public class ListTool : ToolBase
	{
		private ListToolItemsCollection listToolItems;

		public ListTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			ListTool clone = new ListTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		public ListToolItemsCollection ListToolItems
		{
			get
			{
				if (this.listToolItems == null)
					this.listToolItems = new ListToolItemsCollection(this);
				return this.listToolItems;
			}
		}

		public void ResetListToolItems()
		{
			if (this.listToolItems != null)
				this.listToolItems.Clear();
		}

		internal override bool CanBeOnRibbonGroup
		{
			get { return false; }
		}

		internal override bool CanBeOnQuickAccessToolbar
		{
			get { return false; }
		}
	}

	public class MdiMergePlaceholderTool : ToolBase
	{
		public MdiMergePlaceholderTool(string key) : base(key)
		{
		}

		protected override ToolBase Clone(bool cloneNewInstance)
		{
			MdiMergePlaceholderTool clone = new MdiMergePlaceholderTool(this.Key);
			clone.InitializeFrom(this, cloneNewInstance);
			return clone;
		}

		internal override bool CanBeOnQuickAccessToolbar
		{
			get { return false; }
		}
	}

	#endregion Tool types

	#region ListToolItem

	public class ListToolItem : Infragistics.Shared.KeyedSubObjectBase
	{
		private readonly ListTool listTool;
		private string text;
		private bool isChecked;
		private bool enabled = true;

		internal ListToolItem(ListTool listTool, string key, string text, bool isChecked) : base(key)
		{
			this.listTool = listTool;
			this.text = text;
			this.isChecked = isChecked;
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public bool Checked
		{
			get { return this.isChecked; }
			set { this.isChecked = value; }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		public ListTool ListTool
		{
			get { return this.listTool; }
		}

		/// <summary>Stand-in automation of a user's click on this item: unless it or its tool is disabled, the open
		/// popups close, then ToolClick is raised with the list tool and this item.</summary>
		public void PerformClick()
		{
			if (!this.enabled || !this.listTool.EnabledResolved)
				return;

			UltraToolbarsManager manager = this.listTool.ToolbarsManager;
			if (manager != null)
				manager.CloseAllPopups();

			this.listTool.RaiseToolClick(this);
		}
	}

	public class ListToolItemsCollection : IEnumerable
	{
		private readonly ListTool listTool;
		private readonly List<ListToolItem> items = new List<ListToolItem>();

		internal ListToolItemsCollection(ListTool listTool)
		{
			this.listTool = listTool;
		}

		public ListToolItem Add(string key, string text, bool isChecked)
		{
			ListToolItem item = new ListToolItem(this.listTool, key, text, isChecked);
			this.items.Add(item);
			return item;
		}

		public int Count
		{
			get { return this.items.Count; }
		}

		public ListToolItem this[int index]
		{
			get { return this.items[index]; }
		}

		public ListToolItem this[string key]
		{
			get { return this.items.Find(i => i.Key == key); }
		}

		internal void Clear()
		{
			this.items.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}

	#endregion ListToolItem

	#region Tools collections

	/// <summary>Keyed list of tools.</summary>
	public abstract class ToolsCollectionBase : IEnumerable
	{
		internal readonly List<ToolBase> Items = new List<ToolBase>();

		internal abstract object Owner { get; }

		internal abstract UltraToolbarsManager Manager { get; }

		public int Count
		{
			get { return this.Items.Count; }
		}

		public ToolBase this[int index]
		{
			get { return this.Items[index]; }
		}

		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = this.Find(key);
				if (tool == null)
					throw new KeyNotFoundException(key);
				return tool;
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase tool in this.Items)
			{
				if (tool.Key == key)
					return tool;
			}
			return null;
		}

		public bool Exists(string key)
		{
			return this.Find(key) != null;
		}

		public int IndexOf(string key)
		{
			return this.Items.FindIndex(t => t.Key == key);
		}

		public int IndexOf(ToolBase tool)
		{
			return this.Items.IndexOf(tool);
		}

		public bool Contains(ToolBase tool)
		{
			return this.Items.Contains(tool);
		}

		public void Remove(ToolBase tool)
		{
			if (this.Items.Contains(tool))
				this.RemoveInternal(tool);
		}

		public void RemoveAt(int index)
		{
			this.RemoveInternal(this.Items[index]);
		}

		/// <summary>Removes every tool; tools are not disposed.</summary>
		public void Clear()
		{
			for (int i = this.Items.Count - 1; i >= 0; i--)
				this.RemoveInternal(this.Items[i]);
		}

		internal abstract void RemoveInternal(ToolBase tool);

		public IEnumerator GetEnumerator()
		{
			return this.Items.ToArray().GetEnumerator();
		}
	}

	/// <summary>The tools of a menu, a ribbon group, the QAT or an application menu area: instances.</summary>
	public class ToolsCollection : ToolsCollectionBase
	{
		private readonly object owner;

		internal ToolsCollection(object owner)
		{
			this.owner = owner;
		}

		internal override object Owner
		{
			get { return this.owner; }
		}

		internal override UltraToolbarsManager Manager
		{
			get
			{
				ToolBase tool = this.owner as ToolBase;
				if (tool != null)
					return tool.ToolbarsManager;

				RibbonGroup group = this.owner as RibbonGroup;
				if (group != null)
					return group.Ribbon != null ? group.Ribbon.ToolbarsManager : null;

				QuickAccessToolbar qat = this.owner as QuickAccessToolbar;
				if (qat != null)
					return qat.Ribbon.ToolbarsManager;

				ApplicationMenuArea area = this.owner as ApplicationMenuArea;
				if (area != null)
					return area.Ribbon.ToolbarsManager;

				return null;
			}
		}

		/// <summary>Adds an instance of the manager's root tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			return this.InsertTool(this.Count, key);
		}

		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = this.Manager;
			ToolBase root = manager != null ? manager.Tools.Find(key) : null;
			if (root == null)
				throw new ArgumentException("No root tool with the key '" + key + "' exists in the manager.", "key");

			ToolBase instance = root.CloneTool(true);
			this.InsertInternal(index, instance);
			return instance;
		}

		/// <summary>Adds tools as they are (designer code); each finds the root tool with its key.</summary>
		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
				this.InsertInternal(this.Count, tool);
		}

		/// <summary>Inserts <paramref name="tool"/> itself when it is a free instance of this manager and not a copy;
		/// otherwise a new instance of this manager's root tool with its key (the root is copied in from the tool's
		/// manager when missing) carrying the tool's instance values. Returns the inserted instance.</summary>
		public ToolBase InsertToolForRibbonCustomization(int index, ToolBase tool, bool isCopy, List<string> excludedToolKeys)
		{
			UltraToolbarsManager manager = this.Manager;

			if (!isCopy && tool.ParentCollection == null && (manager == null || tool.ToolbarsManager == manager))
			{
				this.InsertInternal(index, tool);
				return tool;
			}

			ToolBase sourceRoot = tool.IsRootTool ? tool : tool.SharedProps.RootTool;
			ToolBase root = manager != null ? manager.Tools.Find(tool.Key) : null;
			if (root == null && manager != null)
				root = manager.ImportRootTool(sourceRoot, excludedToolKeys);
			if (root == null)
				root = sourceRoot;

			ToolBase instance = root.CloneTool(true);
			if (!tool.IsRootTool)
				instance.CopyInstanceValues(tool);

			this.InsertInternal(index, instance);
			return instance;
		}

		internal void InsertInternal(int index, ToolBase tool)
		{
			if (tool.ParentCollection != null)
				tool.ParentCollection.RemoveInternal(tool);

			if (index < 0 || index > this.Items.Count)
				index = this.Items.Count;

			this.Items.Insert(index, tool);
			tool.SetParentCollection(this);

			UltraToolbarsManager manager = this.Manager;
			if (!tool.IsLinked && manager != null)
			{
				ToolBase root = manager.Tools.Find(tool.Key);
				if (root != null && root != tool)
				{
					tool.LinkTo(root);
					return;
				}
			}

			if (tool.IsLinked)
				tool.SharedPropsField.RegisterInstance(tool);
		}

		internal override void RemoveInternal(ToolBase tool)
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager != null && manager.ActiveTool == tool)
				manager.SetActiveTool(null);

			this.Items.Remove(tool);
			tool.SetParentCollection(null);

			if (tool.IsLinked)
				tool.SharedPropsField.UnregisterInstance(tool);
		}
	}

	/// <summary>The manager's root tools.</summary>
	public class RootToolsCollection : ToolsCollectionBase
	{
		private readonly UltraToolbarsManager manager;

		internal RootToolsCollection(UltraToolbarsManager manager)
		{
			this.manager = manager;
		}

		internal override object Owner
		{
			get { return this.manager; }
		}

		internal override UltraToolbarsManager Manager
		{
			get { return this.manager; }
		}

		public void Add(ToolBase tool)
		{
			this.AddInternal(tool);
			this.manager.LinkPendingInstances(tool);
			this.manager.NotifyToolsChanged();
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
				this.Add(tool);
		}

		internal void AddInternal(ToolBase tool)
		{
			if (tool == null)
				throw new ArgumentNullException("tool");
			if (this.Items.Contains(tool))
				return;
			if (this.Exists(tool.Key))
				throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists.", "tool");

			if (tool.ParentCollection != null)
				tool.ParentCollection.RemoveInternal(tool);

			tool.BecomeRoot();
			this.Items.Add(tool);
			tool.SetParentCollection(this);
		}

		internal override void RemoveInternal(ToolBase tool)
		{
			// The instances of a root tool go with it.
			foreach (ToolBase instance in tool.SharedPropsField.AllInstances)
			{
				if (instance.ParentCollection != null)
					instance.ParentCollection.RemoveInternal(instance);
			}

			if (this.manager.ActiveTool == tool)
				this.manager.SetActiveTool(null);

			this.Items.Remove(tool);
			tool.SetParentCollection(null);

			if (!this.manager.IsLoading)
				this.manager.NotifyToolsChanged();
		}

		/// <summary>Removes every root tool without notifications (loading).</summary>
		internal void ClearForLoad()
		{
			foreach (ToolBase tool in this.Items.ToArray())
				this.RemoveInternal(tool);
		}
	}

	#endregion Tools collections
}
