// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (the toolbars manager, its popups,
// restore point and persistence), which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
	#region UltraToolbarsManager

	/// <summary>Holds the root tools and the ribbon. Nothing is drawn: popups open and close as state only, and
	/// clicks are made with <see cref="ToolBase.PerformClick"/>, <see cref="ListToolItem.PerformClick"/> and
	/// <see cref="PerformEscapeKey"/>. The restore point is taken at EndInit or when first needed.</summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly RootToolsCollection tools;
		private readonly Ribbon ribbon;
		private readonly List<PopupMenuTool> openPopups = new List<PopupMenuTool>();
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
		private ToolsCollection mergedTools;
		private ToolBase activeTool;
		private UltraToolbarsManager activeMdiChildManager;
		private ComponentRole componentRole;
		private ToolbarsManagerMenuSettings menuSettings;
		private ToolbarsManagerToolbarSettings toolbarSettings;
		private XElement restorePoint;
		private bool isLoading;

		private ImageList imageListSmall;
		private ImageList imageListLarge;
		private Size imageSizeSmall = new Size(16, 16);
		private Size imageSizeLarge = new Size(32, 32);
		private bool office2007UICompatibility;
		private ToolbarStyle style;
		private string styleLibraryName;
		private string styleSetName;
		private bool useAppStyling = true;
		private DefaultableBoolean useOsThemes;
		private DefaultableBoolean rightAlignedMenus;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;
		private Control dockWithinContainer;
		private int designerFlags;
		private int showFullMenusDelay;
		private bool ribbonCustomizationInProgress;

		public UltraToolbarsManager()
		{
			this.tools = new RootToolsCollection(this);
			this.ribbon = new Ribbon(this);
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		#region ISupportInitialize

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
			this.LinkPendingInstances(null);
			this.EnsureRestorePoint();
		}

		#endregion ISupportInitialize

		#region Data

		public RootToolsCollection Tools
		{
			get { return this.tools; }
		}

		public Ribbon Ribbon
		{
			get { return this.ribbon; }
		}

		public ToolBase ActiveTool
		{
			get { return this.activeTool; }
		}

		public UltraToolbarsManager ActiveMdiChildManager
		{
			get { return this.activeMdiChildManager; }
		}

		/// <summary>Keeps the child manager; its tools are not merged (MDI merging is not part of the stand-in).</summary>
		public void InternalSetActiveMdiChildManager(UltraToolbarsManager childManager, bool refresh)
		{
			this.activeMdiChildManager = childManager;
		}

		public bool MdiMergeable
		{
			get { return true; }
		}

		/// <summary>The tools merged in from the active MDI child: none.</summary>
		public ToolsCollection MergedTools
		{
			get
			{
				if (this.mergedTools == null)
					this.mergedTools = new ToolsCollection(this);
				return this.mergedTools;
			}
		}

		public bool RibbonCustomizationInProgress
		{
			get { return this.ribbonCustomizationInProgress; }
			set { this.ribbonCustomizationInProgress = value; }
		}

		#endregion Data

		#region Settings (kept, not drawn)

		public ToolbarsManagerMenuSettings MenuSettings
		{
			get
			{
				if (this.menuSettings == null)
					this.menuSettings = new ToolbarsManagerMenuSettings();
				return this.menuSettings;
			}
		}

		public ToolbarsManagerToolbarSettings ToolbarSettings
		{
			get
			{
				if (this.toolbarSettings == null)
					this.toolbarSettings = new ToolbarsManagerToolbarSettings();
				return this.toolbarSettings;
			}
		}

		public ImageList ImageListSmall
		{
			get { return this.imageListSmall; }
			set { this.imageListSmall = value; }
		}

		public ImageList ImageListLarge
		{
			get { return this.imageListLarge; }
			set { this.imageListLarge = value; }
		}

		public Size ImageSizeSmall
		{
			get { return this.imageSizeSmall; }
			set { this.imageSizeSmall = value; }
		}

		public Size ImageSizeLarge
		{
			get { return this.imageSizeLarge; }
			set { this.imageSizeLarge = value; }
		}

		public bool Office2007UICompatibility
		{
			get { return this.office2007UICompatibility; }
			set { this.office2007UICompatibility = value; }
		}

		public ToolbarStyle Style
		{
			get { return this.style; }
			set { this.style = value; }
		}

		public ToolbarStyle StyleResolved
		{
			get { return this.style == ToolbarStyle.Default ? ToolbarStyle.Office2007 : this.style; }
		}

		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set { this.styleLibraryName = value; }
		}

		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.styleSetName = value; }
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		public DefaultableBoolean RightAlignedMenus
		{
			get { return this.rightAlignedMenus; }
			set { this.rightAlignedMenus = value; }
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

		public Control DockWithinContainer
		{
			get { return this.dockWithinContainer; }
			set { this.dockWithinContainer = value; }
		}

		public void ResetDockWithinContainer()
		{
			this.dockWithinContainer = null;
		}

		public int DesignerFlags
		{
			get { return this.designerFlags; }
			set { this.designerFlags = value; }
		}

		public int ShowFullMenusDelay
		{
			get { return this.showFullMenusDelay; }
			set { this.showFullMenusDelay = value; }
		}

		public ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = this.CreateComponentRole();
				return this.componentRole;
			}
		}

		protected virtual ComponentRole CreateComponentRole()
		{
			return new UltraToolbarsManagerRole(this);
		}

		protected virtual bool IsFormActive
		{
			get { return this.openPopups.Count > 0; }
		}

		protected virtual bool ShouldCreateDockingAreas
		{
			get { return true; }
		}

		#endregion Settings

		#region Events

		public event ToolClickEventHandler ToolClick;

		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		public event EventHandler Restored;

		public event EventHandler LoadHelperComplete;

		/// <summary>Raised when root tools are added or removed (ChangeInfo.FindTrigger(Tools) is then non-null).</summary>
		public event Infragistics.Win.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnToolClick(ToolClickEventArgs e)
		{
			ToolClickEventHandler handler = this.ToolClick;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnBeforeToolDropdown(BeforeToolDropdownEventArgs e)
		{
			BeforeToolDropdownEventHandler handler = this.BeforeToolDropdown;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnAfterToolDropdown(ToolDropdownEventArgs e)
		{
		}

		protected virtual void OnAfterToolCloseup(ToolDropdownEventArgs e)
		{
		}

		protected virtual void OnBeforeToolActivate(CancelableToolEventArgs e)
		{
		}

		protected virtual void OnAfterToolActivate(ToolEventArgs e)
		{
		}

		protected virtual void OnAfterToolDeactivate(ToolEventArgs e)
		{
		}

		/// <summary>The Escape key was pressed in an open popup, which then closes.</summary>
		protected virtual void OnProcessEscapeKey()
		{
		}

		internal void FireToolClick(ToolClickEventArgs e)
		{
			this.OnToolClick(e);
		}

		internal void NotifyToolsChanged()
		{
			if (this.isLoading)
				return;

			Infragistics.Win.PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				PropChangeInfo toolsChange = new PropChangeInfo(this.tools, ToolbarsPropId.Tools, null);
				handler(this, new Infragistics.Win.PropertyChangedEventArgs(new PropChangeInfo(this, ToolbarsPropId.Tools, toolsChange)));
			}
		}

		#endregion Events

		#region Activation

		internal void SetActiveTool(ToolBase tool)
		{
			if (tool == this.activeTool)
				return;

			if (tool != null)
			{
				CancelableToolEventArgs e = new CancelableToolEventArgs(tool);
				this.OnBeforeToolActivate(e);
				if (e.Cancel)
					return;
			}

			ToolBase oldTool = this.activeTool;
			if (oldTool != null)
			{
				this.activeTool = null;
				oldTool.Deactivate();
				this.OnAfterToolDeactivate(new ToolEventArgs(oldTool));
			}

			this.activeTool = tool;
			if (tool != null)
				this.OnAfterToolActivate(new ToolEventArgs(tool));
		}

		#endregion Activation

		#region Popups

		/// <summary>Opens the root menu with this key as a context menu: BeforeToolDropdown (cancelable), then it is open.</summary>
		public void ShowPopup(string key)
		{
			this.ShowPopup(key, Control.MousePosition, null);
		}

		public void ShowPopup(string key, Point location, Control sourceControl)
		{
			PopupMenuTool tool = this.tools.Find(key) as PopupMenuTool;
			if (tool == null)
				throw new ArgumentException("No popup menu tool with the key '" + key + "' exists.", "key");

			if (this.OpenPopup(tool, sourceControl))
				PopupMenuWindow.Open(tool, location, sourceControl);
		}

		/// <summary>Shows the menu with this key when the control is right-clicked.</summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			if (control == null)
				return;

			if (!this.contextMenus.ContainsKey(control))
				control.MouseUp += new MouseEventHandler(this.OnContextMenuControlMouseUp);

			if (string.IsNullOrEmpty(key))
			{
				this.contextMenus.Remove(control);
				control.MouseUp -= new MouseEventHandler(this.OnContextMenuControlMouseUp);
			}
			else
			{
				this.contextMenus[control] = key;
			}
		}

		private void OnContextMenuControlMouseUp(object sender, MouseEventArgs e)
		{
			Control control = sender as Control;
			string key;
			if (e.Button == MouseButtons.Right && control != null && this.contextMenus.TryGetValue(control, out key))
				this.ShowPopup(key, control.PointToScreen(e.Location), control);
		}

		/// <summary>Stand-in automation of the Escape key: the last opened popup closes after OnProcessEscapeKey.</summary>
		public void PerformEscapeKey()
		{
			if (this.openPopups.Count == 0)
				return;

			this.OnProcessEscapeKey();
			this.CloseOne(this.openPopups[this.openPopups.Count - 1]);
		}

		/// <summary>Opens a popup; a submenu (with its open <paramref name="parent"/>) closes only the popups opened after the parent.</summary>
		internal bool OpenPopup(PopupMenuTool tool, Control sourceControl, PopupMenuTool parent = null)
		{
			if (tool.IsOpen)
				return true;

			if (parent != null && parent.IsOpen)
				this.ClosePopupsAfter(parent);
			else
				this.CloseAllPopups();

			BeforeToolDropdownEventArgs e = new BeforeToolDropdownEventArgs(tool, sourceControl);
			this.OnBeforeToolDropdown(e);
			if (e.Cancel)
				return false;

			// A handler may have shown the popup itself.
			if (tool.IsOpen)
				return true;

			tool.SetOpen(true);
			this.openPopups.Add(tool);
			this.OnAfterToolDropdown(new ToolDropdownEventArgs(tool));
			return true;
		}

		internal void ClosePopup(PopupMenuTool tool)
		{
			int index = this.openPopups.IndexOf(tool);
			if (index < 0)
			{
				tool.SetOpen(false);
				return;
			}

			this.ClosePopupsAfter(tool);
			this.CloseOne(tool);
		}

		private void ClosePopupsAfter(PopupMenuTool tool)
		{
			int index = this.openPopups.IndexOf(tool);
			for (int i = this.openPopups.Count - 1; i > index; i--)
				this.CloseOne(this.openPopups[i]);
		}

		internal void CloseAllPopups()
		{
			while (this.openPopups.Count > 0)
				this.CloseOne(this.openPopups[this.openPopups.Count - 1]);
		}

		private void CloseOne(PopupMenuTool tool)
		{
			this.openPopups.Remove(tool);
			tool.SetOpen(false);
			PopupMenuWindow.Close(tool);

			if (this.openPopups.Count == 0)
				this.SetActiveTool(null);

			this.OnAfterToolCloseup(new ToolDropdownEventArgs(tool));
		}

		#endregion Popups

		#region Instances and copies

		/// <summary>The collections holding tool instances.</summary>
		internal List<ToolsCollection> GetInstanceCollections()
		{
			List<ToolsCollection> result = new List<ToolsCollection>();

			foreach (ToolBase root in this.tools.Items)
			{
				if (root.SharedPropsField.MenuToolsOrNull != null)
					result.Add(root.SharedPropsField.MenuToolsOrNull);
			}

			foreach (RibbonTab tab in this.ribbon.Tabs)
			{
				foreach (RibbonGroup group in tab.Groups)
					result.Add(group.Tools);
			}

			result.Add(this.ribbon.QuickAccessToolbar.Tools);
			this.ribbon.ApplicationMenu.AddToolCollections(result);
			this.ribbon.ApplicationMenu2010.AddToolCollections(result);
			return result;
		}

		/// <summary>Links the instances added before their root tool (all of them, or those of <paramref name="root"/>).</summary>
		internal void LinkPendingInstances(ToolBase root)
		{
			foreach (ToolsCollection collection in this.GetInstanceCollections())
			{
				foreach (ToolBase tool in collection.Items.ToArray())
				{
					if (tool.IsLinked || (root != null && tool.Key != root.Key))
						continue;

					ToolBase toolRoot = root ?? this.tools.Find(tool.Key);
					if (toolRoot != null && toolRoot != tool)
						tool.LinkTo(toolRoot);
				}
			}
		}

		/// <summary>Makes an instance that came from another manager an instance of this manager's root tool.</summary>
		internal void AttachInstance(ToolBase instance, List<string> excludedToolKeys)
		{
			ToolBase currentRoot = instance.SharedPropsField.RootTool;
			if (currentRoot != instance && currentRoot.ToolbarsManager == this)
				return;

			ToolBase root = this.tools.Find(instance.Key);
			if (root == null)
			{
				if (currentRoot == instance || currentRoot.ParentCollection == null)
					return;
				root = this.ImportRootTool(currentRoot, excludedToolKeys);
			}

			if (root != instance)
				instance.LinkTo(root);
		}

		/// <summary>Copies a root tool of another manager (with its menu's tools) into this manager.</summary>
		internal ToolBase ImportRootTool(ToolBase sourceRoot, List<string> excludedToolKeys)
		{
			ToolBase existing = this.tools.Find(sourceRoot.Key);
			if (existing != null)
				return existing;

			ToolBase root = sourceRoot.CloneTool(false);
			root.SetSharedProps(sourceRoot.SharedPropsField.CloneValues(root));
			root.CopyInstanceValues(sourceRoot);
			this.tools.Add(root);

			PopupRibbonGroupTool groupTool = root as PopupRibbonGroupTool;
			if (groupTool != null && groupTool.Group != null && groupTool.Group.Ribbon != this.ribbon)
				root.SharedPropsField.Group = this.ribbon.FindGroup(groupTool.Group.Tab != null ? groupTool.Group.Tab.Key : null, groupTool.Group.Key);

			ToolsCollection sourceMenuTools = sourceRoot.SharedPropsField.MenuToolsOrNull;
			if (sourceMenuTools != null)
			{
				ToolsCollection menuTools = root.SharedPropsField.MenuTools;
				foreach (ToolBase child in sourceMenuTools.Items.ToArray())
				{
					if (excludedToolKeys != null && excludedToolKeys.Contains(child.Key))
						continue;

					ToolBase childSourceRoot = child.SharedProps.RootTool;
					ToolBase childRoot = this.tools.Find(child.Key) ?? this.ImportRootTool(childSourceRoot, excludedToolKeys);
					ToolBase instance = childRoot.CloneTool(true);
					instance.CopyInstanceValues(child);
					menuTools.InsertInternal(menuTools.Count, instance);
				}
			}

			return root;
		}

		#endregion Instances and copies

		#region Restore point and persistence

		internal bool IsLoading
		{
			get { return this.isLoading; }
		}

		/// <summary>Takes the restore point if there is none yet; the items then present become stock items.</summary>
		internal void EnsureRestorePoint()
		{
			if (this.restorePoint != null || this.isLoading)
				return;

			foreach (ToolBase root in this.tools.Items)
				root.IsStockItemField = true;

			foreach (ToolsCollection collection in this.GetInstanceCollections())
			{
				foreach (ToolBase tool in collection.Items)
					tool.IsStockItemField = true;
			}

			foreach (RibbonTab tab in this.ribbon.Tabs)
			{
				tab.IsStockItemField = true;
				foreach (RibbonGroup group in tab.Groups)
					group.IsStockItemField = true;
			}

			this.restorePoint = ToolbarsPersistence.Save(this);
		}

		/// <summary>Returns to the restore point and raises Restored.</summary>
		public void Restore()
		{
			this.EnsureRestorePoint();
			this.LoadElement(this.restorePoint);
			this.OnRestored(EventArgs.Empty);
		}

		/// <summary>Loads the restore point into another manager, which keeps it as its own restore point.</summary>
		public void Restore(UltraToolbarsManager target)
		{
			if (target == null)
				throw new ArgumentNullException("target");

			this.EnsureRestorePoint();
			target.LoadElement(this.restorePoint);
			target.restorePoint = this.restorePoint;
		}

		protected virtual void OnRestored(EventArgs e)
		{
			EventHandler handler = this.Restored;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnLoadHelperComplete(EventArgs e)
		{
			EventHandler handler = this.LoadHelperComplete;
			if (handler != null)
				handler(this, e);
		}

		public void SaveAsXml(string fileName, bool saveUserCustomizations)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				this.SaveAsXml(stream, saveUserCustomizations);
		}

		public void SaveAsXml(Stream stream, bool saveUserCustomizations)
		{
			this.EnsureRestorePoint();
			new XDocument(ToolbarsPersistence.Save(this)).Save(stream);
		}

		public void SaveAsBinary(string fileName, bool saveUserCustomizations)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				this.SaveAsBinary(stream, saveUserCustomizations);
		}

		public void SaveAsBinary(Stream stream, bool saveUserCustomizations)
		{
			this.EnsureRestorePoint();
			ToolbarsPersistence.WriteBinary(stream, ToolbarsPersistence.Save(this));
		}

		public void LoadFromXml(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				this.LoadFromXml(stream);
		}

		public void LoadFromXml(Stream stream)
		{
			this.LoadFromElement(ToolbarsPersistence.ReadXml(stream));
		}

		public void LoadFromBinary(string fileName)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				this.LoadFromBinary(stream);
		}

		public void LoadFromBinary(Stream stream)
		{
			this.LoadFromElement(ToolbarsPersistence.ReadBinary(stream));
		}

		private void LoadFromElement(XElement element)
		{
			this.LoadElement(element);

			if (this.restorePoint == null)
				this.restorePoint = element;

			this.OnLoadHelperComplete(EventArgs.Empty);
		}

		private void LoadElement(XElement element)
		{
			this.CloseAllPopups();
			this.SetActiveTool(null);

			this.isLoading = true;
			try
			{
				ToolbarsPersistence.Load(this, element);
			}
			finally
			{
				this.isLoading = false;
			}

			this.NotifyToolsChanged();
		}

		#endregion Restore point and persistence

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (PopupMenuTool tool in this.openPopups)
				{
					tool.SetOpen(false);
					PopupMenuWindow.Close(tool);
				}
				this.openPopups.Clear();

				foreach (Control control in new List<Control>(this.contextMenus.Keys))
					control.MouseUp -= new MouseEventHandler(this.OnContextMenuControlMouseUp);
				this.contextMenus.Clear();
			}

			base.Dispose(disposing);
		}
	}

	internal enum ToolbarsPropId
	{
		Tools
	}

	public class UltraToolbarsManagerRole : ComponentRole
	{
		public UltraToolbarsManagerRole(UltraToolbarsManager manager) : base(manager, "UltraToolbarsManager")
		{
		}
	}

	public class ToolbarsManagerMenuSettings
	{
		private AppearanceBase appearance;
		private AppearanceBase hotTrackAppearance;
		private AppearanceBase iconAreaAppearance;
		private AppearanceBase pressedAppearance;
		private AppearanceBase toolAppearance;
		private DefaultableBoolean useLargeImages;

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

		public AppearanceBase IconAreaAppearance
		{
			get { return this.iconAreaAppearance; }
			set { this.iconAreaAppearance = value; }
		}

		public AppearanceBase PressedAppearance
		{
			get { return this.pressedAppearance; }
			set { this.pressedAppearance = value; }
		}

		public AppearanceBase ToolAppearance
		{
			get { return this.toolAppearance; }
			set { this.toolAppearance = value; }
		}

		public DefaultableBoolean UseLargeImages
		{
			get { return this.useLargeImages; }
			set { this.useLargeImages = value; }
		}
	}

	public class ToolbarsManagerToolbarSettings
	{
		private DefaultableBoolean useLargeImages;

		public DefaultableBoolean UseLargeImages
		{
			get { return this.useLargeImages; }
			set { this.useLargeImages = value; }
		}
	}

	/// <summary>Where a manager docks its toolbars; a plain control (no toolbars are drawn).</summary>
	public class UltraToolbarsDockArea : Control
	{
		private DockedPosition dockedPosition;
		private UltraToolbarsManager toolbarsManager;

		public UltraToolbarsDockArea()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set { this.dockedPosition = value; }
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
			set { this.toolbarsManager = value; }
		}
	}

	public interface IRibbonCustomizationProvider
	{
		bool AllowQATCustomizationResolved { get; }

		bool AllowRibbonCustomizationResolved { get; }

		DialogResult ShowCustomizationDialog(UltraToolbarsManager manager, RibbonCustomizationType customizationType);
	}

	#endregion UltraToolbarsManager

	#region Event arguments

	public class ToolClickEventArgs : EventArgs
	{
		private readonly ToolBase tool;
		private readonly ListToolItem listToolItem;

		public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem)
		{
			this.tool = tool;
			this.listToolItem = listToolItem;
		}

		public ToolBase Tool
		{
			get { return this.tool; }
		}

		public ListToolItem ListToolItem
		{
			get { return this.listToolItem; }
		}
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolEventArgs : EventArgs
	{
		private readonly ToolBase tool;

		public ToolEventArgs(ToolBase tool)
		{
			this.tool = tool;
		}

		public ToolBase Tool
		{
			get { return this.tool; }
		}
	}

	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public class ToolDropdownEventArgs : EventArgs
	{
		private readonly ToolBase tool;

		public ToolDropdownEventArgs(ToolBase tool)
		{
			this.tool = tool;
		}

		public ToolBase Tool
		{
			get { return this.tool; }
		}
	}

	public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);

	public class CancelableToolEventArgs : CancelEventArgs
	{
		private readonly ToolBase tool;

		public CancelableToolEventArgs(ToolBase tool)
		{
			this.tool = tool;
		}

		public ToolBase Tool
		{
			get { return this.tool; }
		}
	}

	public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);

	public class BeforeToolDropdownEventArgs : CancelEventArgs
	{
		private readonly ToolBase tool;
		private readonly Control sourceControl;

		public BeforeToolDropdownEventArgs(ToolBase tool, Control sourceControl)
		{
			this.tool = tool;
			this.sourceControl = sourceControl;
		}

		public ToolBase Tool
		{
			get { return this.tool; }
		}

		public Control SourceControl
		{
			get { return this.sourceControl; }
		}
	}

	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	#endregion Event arguments

	#region Enumerations

	public enum RibbonCustomizationType
	{
		Ribbon, QAT
	}

	public enum RibbonToolSize
	{
		Default, ImageOnly, Large, Normal
	}

	public enum RelativePosition
	{
		Before, After, BeforeItem = Before, AfterItem = After
	}

	public enum FileMenuStyle
	{
		Default, ApplicationMenu, ApplicationMenu2010, ListFile = ApplicationMenu2010, TwoPane = ApplicationMenu
	}

	public enum DockedPosition
	{
		Top, Bottom, Left, Right
	}

	public enum ToolbarStyle
	{
		Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Vista, Office2010, Office2013
	}

	public enum LabelMenuDisplayStyle
	{
		Default, TextOnly, OnlyOnOverflow
	}

	public enum QuickAccessToolbarLocation
	{
		AboveRibbon, BelowRibbon
	}

	public enum DropDownPosition
	{
		BelowExclusionRect
	}

	public enum DropDownArrowStyle
	{
		Default, Standard, Segmented, SegmentedStateButton
	}

	#endregion Enumerations
}
