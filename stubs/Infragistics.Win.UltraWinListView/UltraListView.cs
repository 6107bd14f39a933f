// Stand-in for the suite's UltraListView control, which can't be had here; written only from how this project's code calls it.
// Items, selection (with its Changing/Changed events) and the active item really work; drawing is plain text (on the
// item appearance's back colour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	public class UltraListView : Infragistics.Win.UltraControlBase, ISupportInitialize
	{
		private readonly UltraListViewItemsCollection items;
		private readonly UltraListViewSelectedItemsCollection selectedItems;
		private readonly UltraListViewItemSettings itemSettings = new UltraListViewItemSettings();
		private readonly UltraListViewIconsSettings viewSettingsIcons = new UltraListViewIconsSettings();
		private readonly UltraListViewListSettings viewSettingsList = new UltraListViewListSettings();
		private readonly UltraListViewThumbnailsSettings viewSettingsThumbnails = new UltraListViewThumbnailsSettings();
		private readonly UltraListViewKeyActionMappingsCollection keyActionMappings = new UltraListViewKeyActionMappingsCollection();
		private UltraListViewItem activeItem;
		private UltraListViewStyle view = UltraListViewStyle.Icons;
		private bool showGroups = true;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private AppearanceBase appearance;
		private bool autoKeyboardSearch = true;

		/// <summary>Raised before the selection changes (from code or by the user); cancelable.</summary>
		public event ItemSelectionChangingEventHandler ItemSelectionChanging;
		/// <summary>Raised after the selection changed.</summary>
		public event ItemSelectionChangedEventHandler ItemSelectionChanged;

		public UltraListView()
		{
			this.items = new UltraListViewItemsCollection(this);
			this.selectedItems = new UltraListViewSelectedItemsCollection(this);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
			this.BackColor = SystemColors.Window;
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		#region Data

		public UltraListViewItemsCollection Items
		{
			get { return this.items; }
		}

		public UltraListViewSelectedItemsCollection SelectedItems
		{
			get { return this.selectedItems; }
		}

		public UltraListViewItem ActiveItem
		{
			get { return this.activeItem; }
			set
			{
				if (value != null && value.Control != this)
					value = null;
				this.activeItem = value;
				this.Invalidate();
			}
		}

		public UltraListViewItemSettings ItemSettings
		{
			get { return this.itemSettings; }
		}

		public UltraListViewIconsSettings ViewSettingsIcons
		{
			get { return this.viewSettingsIcons; }
		}

		public UltraListViewListSettings ViewSettingsList
		{
			get { return this.viewSettingsList; }
		}

		public UltraListViewThumbnailsSettings ViewSettingsThumbnails
		{
			get { return this.viewSettingsThumbnails; }
		}

		public UltraListViewKeyActionMappingsCollection KeyActionMappings
		{
			get { return this.keyActionMappings; }
		}

		public UltraListViewStyle View
		{
			get { return this.view; }
			set { this.view = value; this.Invalidate(); }
		}

		public bool ShowGroups
		{
			get { return this.showGroups; }
			set { this.showGroups = value; }
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.Invalidate(); }
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; this.Invalidate(); }
		}

		public bool AutoKeyboardSearch
		{
			get { return this.autoKeyboardSearch; }
			set { this.autoKeyboardSearch = value; }
		}

		/// <summary>Replaces the selection with <paramref name="newSelection"/>: raises ItemSelectionChanging (cancelable),
		/// then ItemSelectionChanged. Nothing happens when the selection would not change.</summary>
		internal bool ChangeSelection(List<UltraListViewItem> newSelection)
		{
			List<UltraListViewItem> current = this.selectedItems.List;
			if (current.Count == newSelection.Count && current.TrueForAll(newSelection.Contains))
				return false;
			if (this.ItemSelectionChanging != null)
			{
				ItemSelectionChangingEventArgs e = new ItemSelectionChangingEventArgs(new UltraListViewSelectedItemsCollection(newSelection));
				this.ItemSelectionChanging(this, e);
				if (e.Cancel)
					return false;
			}
			current.Clear();
			current.AddRange(newSelection);
			this.Invalidate();
			if (this.ItemSelectionChanged != null)
				this.ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(new UltraListViewSelectedItemsCollection(current)));
			return true;
		}

		/// <summary>Drops removed items from the selection and the activation, without events.</summary>
		internal void OnItemsRemoved()
		{
			this.selectedItems.List.RemoveAll(item => item.Control != this);
			if (this.activeItem != null && this.activeItem.Control != this)
				this.activeItem = null;
			this.Invalidate();
		}

		#endregion // Data

		#region Layout, painting and input

		private Size TileSize
		{
			get
			{
				switch (this.view)
				{
					case UltraListViewStyle.List:
						return new Size(Math.Max(1, this.ClientSize.Width), this.Font.Height + 4);
					case UltraListViewStyle.Thumbnails:
						Size image = this.viewSettingsThumbnails.ImageSize.IsEmpty ? new Size(32, 32) : this.viewSettingsThumbnails.ImageSize;
						return new Size(image.Width + 4, image.Height + 4);
					default:
						return this.viewSettingsIcons.ItemSize.IsEmpty ? new Size(64, 32) : this.viewSettingsIcons.ItemSize;
				}
			}
		}

		private Size TileSpacing
		{
			get
			{
				switch (this.view)
				{
					case UltraListViewStyle.List:
						return Size.Empty;
					case UltraListViewStyle.Thumbnails:
						return this.viewSettingsThumbnails.Spacing;
					default:
						return this.viewSettingsIcons.Spacing;
				}
			}
		}

		private Rectangle GetItemRect(int index)
		{
			Size tile = this.TileSize;
			Size spacing = this.TileSpacing;
			int columns = Math.Max(1, (this.ClientSize.Width - spacing.Width) / Math.Max(1, tile.Width + spacing.Width));
			int row = index / columns;
			int column = index % columns;
			return new Rectangle(spacing.Width + column * (tile.Width + spacing.Width), spacing.Height + row * (tile.Height + spacing.Height), tile.Width, tile.Height);
		}

		private UltraListViewItem GetItemFromPoint(Point point)
		{
			for (int i = 0; i < this.items.Count; i++)
			{
				if (this.GetItemRect(i).Contains(point))
					return this.items[i];
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < this.items.Count; i++)
			{
				UltraListViewItem item = this.items[i];
				Rectangle rect = this.GetItemRect(i);
				AppearanceBase itemAppearance = item.Appearance;
				if (itemAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
				{
					using (SolidBrush brush = new SolidBrush(itemAppearance.BackColor))
						e.Graphics.FillRectangle(brush, rect);
				}
				Color foreColor = itemAppearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor) ? itemAppearance.ForeColor : this.ForeColor;
				string text = item.Value as string;
				if (text != null)
					TextRenderer.DrawText(e.Graphics, text, this.Font, rect, this.Enabled ? foreColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				if (item.IsSelected && (this.Focused || !this.itemSettings.HideSelection))
					ControlPaint.DrawBorder(e.Graphics, rect, SystemColors.Highlight, ButtonBorderStyle.Solid);
				if (item.IsActive && this.Focused)
					ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(rect, -2, -2));
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!this.Focused && this.CanFocus)
				this.Focus();
			if (e.Button != MouseButtons.Left)
				return;
			UltraListViewItem item = this.GetItemFromPoint(e.Location);
			if (item == null)
				return;
			item.Activate();
			this.ChangeSelection(new List<UltraListViewItem> { item });
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Return:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>Runs the first mapping of the key: Select* actions move the active item and select it, other moves
		/// only activate, and ActivateSelectedItem/ActivateHoveredItem select the active item.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || this.items.Count == 0)
				return;
			UltraListViewKeyActionMapping mapping = null;
			for (int i = 0; i < this.keyActionMappings.Count; i++)
			{
				if (this.keyActionMappings[i].KeyCode == e.KeyCode)
				{
					mapping = this.keyActionMappings[i];
					break;
				}
			}
			if (mapping == null)
				return;

			UltraListViewAction action = mapping.ActionCode;
			if (action == UltraListViewAction.ActivateSelectedItem || action == UltraListViewAction.ActivateHoveredItem)
			{
				if (this.activeItem != null)
					this.ChangeSelection(new List<UltraListViewItem> { this.activeItem });
				e.Handled = true;
				return;
			}

			int index = this.activeItem != null ? this.items.IndexOf(this.activeItem) : -1;
			int last = this.items.Count - 1;
			Size tile = this.TileSize;
			Size spacing = this.TileSpacing;
			int columns = Math.Max(1, (this.ClientSize.Width - spacing.Width) / Math.Max(1, tile.Width + spacing.Width));
			int page = Math.Max(1, this.ClientSize.Height / Math.Max(1, tile.Height + spacing.Height)) * columns;
			string name = action.ToString();
			int target;
			if (name.EndsWith("NextItem") || name.EndsWith("Down"))
				target = index + (this.view == UltraListViewStyle.List ? 1 : columns);
			else if (name.EndsWith("PrevItem") || name.EndsWith("Up"))
				target = index - (this.view == UltraListViewStyle.List ? 1 : columns);
			else if (name.EndsWith("NextColumn") || name.EndsWith("Right"))
				target = index + 1;
			else if (name.EndsWith("PrevColumn") || name.EndsWith("Left"))
				target = index - 1;
			else if (name.EndsWith("FirstItem") || name.EndsWith("Home"))
				target = 0;
			else if (name.EndsWith("LastItem") || name.EndsWith("End"))
				target = last;
			else if (name.EndsWith("PrevPage") || name.EndsWith("PageUp"))
				target = index - page;
			else if (name.EndsWith("NextPage") || name.EndsWith("PageDown"))
				target = index + page;
			else
				return;
			UltraListViewItem item = this.items[Math.Max(0, Math.Min(last, target))];
			item.Activate();
			if (name.StartsWith("Select"))
				this.ChangeSelection(new List<UltraListViewItem> { item });
			e.Handled = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			this.Invalidate();
		}

		#endregion // Layout, painting and input
	}

	/// <summary>An item: keeps its Key, Value, Tag and appearances.</summary>
	public class UltraListViewItem : Infragistics.Shared.KeyedSubObjectBase
	{
		private object value;
		private AppearanceBase appearance;
		private AppearanceBase selectedAppearance;
		private UltraListView control;

		/// <summary>An item with that value; a string value is also the item's key.</summary>
		public UltraListViewItem(object value) : this(value, null, null)
		{
		}

		public UltraListViewItem(object value, UltraListViewSubItem[] subItems) : this(value, subItems, null)
		{
		}

		public UltraListViewItem(object value, UltraListViewSubItem[] subItems, AppearanceBase appearance) : base(value as string)
		{
			this.value = value;
			this.appearance = appearance;
		}

		public object Value
		{
			get { return this.value; }
			set
			{
				this.value = value;
				if (this.control != null)
					this.control.Invalidate();
			}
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

		public AppearanceBase SelectedAppearance
		{
			get
			{
				if (this.selectedAppearance == null)
					this.selectedAppearance = new Infragistics.Win.Appearance();
				return this.selectedAppearance;
			}
			set { this.selectedAppearance = value; }
		}

		/// <summary>The list view holding the item, or null.</summary>
		public UltraListView Control
		{
			get { return this.control; }
		}

		internal void SetControl(UltraListView control)
		{
			this.control = control;
		}

		public bool IsSelected
		{
			get { return this.control != null && this.control.SelectedItems.Contains(this); }
		}

		public bool IsActive
		{
			get { return this.control != null && this.control.ActiveItem == this; }
		}

		/// <summary>Makes the item the list view's active item.</summary>
		public void Activate()
		{
			if (this.control != null)
				this.control.ActiveItem = this;
		}

		public override string ToString()
		{
			return this.value != null ? this.value.ToString() : string.Empty;
		}
	}

	public class UltraListViewSubItem
	{
	}

	public class UltraListViewItemsCollection : IEnumerable
	{
		private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();
		private readonly UltraListView owner;

		internal UltraListViewItemsCollection(UltraListView owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UltraListViewItem this[int index]
		{
			get { return this.list[index]; }
		}

		/// <summary>The first item with that key; throws if there is none.</summary>
		public UltraListViewItem this[string key]
		{
			get
			{
				UltraListViewItem item = this.list.Find(i => i.Key == key);
				if (item == null)
					throw new ArgumentException("No item has the key '" + key + "'.", "key");
				return item;
			}
		}

		public void Add(UltraListViewItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			if (item.Control != null)
				item.Control.Items.Remove(item);
			this.list.Add(item);
			item.SetControl(this.owner);
			this.owner.Invalidate();
		}

		public UltraListViewItem Add(string key, object value)
		{
			UltraListViewItem item = new UltraListViewItem(value);
			item.Key = key;
			this.Add(item);
			return item;
		}

		public void AddRange(UltraListViewItem[] items)
		{
			foreach (UltraListViewItem item in items)
				this.Add(item);
		}

		public void Remove(UltraListViewItem item)
		{
			if (item == null || !this.list.Remove(item))
				return;
			item.SetControl(null);
			this.owner.OnItemsRemoved();
		}

		public void Clear()
		{
			foreach (UltraListViewItem item in this.list)
				item.SetControl(null);
			this.list.Clear();
			this.owner.OnItemsRemoved();
		}

		public int IndexOf(UltraListViewItem item)
		{
			return this.list.IndexOf(item);
		}

		public bool Contains(UltraListViewItem item)
		{
			return this.list.Contains(item);
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.ToArray().GetEnumerator();
		}
	}

	/// <summary>The selected items of a list view, or a snapshot of a selection in the selection events.
	/// Add and Clear on the list view's own collection raise ItemSelectionChanging (cancelable), then ItemSelectionChanged.</summary>
	public class UltraListViewSelectedItemsCollection : IEnumerable
	{
		private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();
		private readonly UltraListView owner;

		internal UltraListViewSelectedItemsCollection(UltraListView owner)
		{
			this.owner = owner;
		}

		internal UltraListViewSelectedItemsCollection(IEnumerable<UltraListViewItem> items)
		{
			this.list.AddRange(items);
		}

		internal List<UltraListViewItem> List
		{
			get { return this.list; }
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UltraListViewItem this[int index]
		{
			get { return this.list[index]; }
		}

		/// <summary>The first selected item, or null.</summary>
		public UltraListViewItem First
		{
			get { return this.list.Count > 0 ? this.list[0] : null; }
		}

		public bool Contains(UltraListViewItem item)
		{
			return this.list.Contains(item);
		}

		/// <summary>Selects the item: it joins the selection with Extended selection, otherwise it replaces it.</summary>
		public void Add(UltraListViewItem item)
		{
			this.Add(item, this.owner == null || this.owner.ItemSettings.SelectionType != SelectionType.Extended);
		}

		/// <summary>Selects the item, first clearing the selection when <paramref name="clearExistingSelection"/> is true.</summary>
		public void Add(UltraListViewItem item, bool clearExistingSelection)
		{
			if (item == null)
				throw new ArgumentNullException("item");
			List<UltraListViewItem> newSelection = clearExistingSelection ? new List<UltraListViewItem>() : new List<UltraListViewItem>(this.list);
			if (!newSelection.Contains(item))
				newSelection.Add(item);
			if (this.owner == null)
			{
				this.list.Clear();
				this.list.AddRange(newSelection);
			}
			else if (item.Control == this.owner)
			{
				this.owner.ChangeSelection(newSelection);
			}
		}

		public void Clear()
		{
			if (this.owner == null)
				this.list.Clear();
			else
				this.owner.ChangeSelection(new List<UltraListViewItem>());
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.ToArray().GetEnumerator();
		}
	}

	public class UltraListViewItemSettings
	{
		private SelectionType selectionType = SelectionType.Single;
		private DefaultableBoolean allowEdit = DefaultableBoolean.Default;
		private AppearanceBase appearance;
		private AppearanceBase activeAppearance;
		private bool hideSelection = true;
		private ItemTipStyle tipStyle = ItemTipStyle.Default;

		internal UltraListViewItemSettings()
		{
		}

		public SelectionType SelectionType
		{
			get { return this.selectionType; }
			set { this.selectionType = value; }
		}

		public DefaultableBoolean AllowEdit
		{
			get { return this.allowEdit; }
			set { this.allowEdit = value; }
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

		public AppearanceBase ActiveAppearance
		{
			get
			{
				if (this.activeAppearance == null)
					this.activeAppearance = new Infragistics.Win.Appearance();
				return this.activeAppearance;
			}
			set { this.activeAppearance = value; }
		}

		public bool HideSelection
		{
			get { return this.hideSelection; }
			set { this.hideSelection = value; }
		}

		public ItemTipStyle TipStyle
		{
			get { return this.tipStyle; }
			set { this.tipStyle = value; }
		}
	}

	public class UltraListViewIconsSettings
	{
		private Size imageSize = Size.Empty;
		private Size itemSize = Size.Empty;
		private Size spacing = Size.Empty;
		private TextAreaAlignment textAreaAlignment = TextAreaAlignment.Default;

		internal UltraListViewIconsSettings()
		{
		}

		public Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		public Size ItemSize
		{
			get { return this.itemSize; }
			set { this.itemSize = value; }
		}

		public Size Spacing
		{
			get { return this.spacing; }
			set { this.spacing = value; }
		}

		public TextAreaAlignment TextAreaAlignment
		{
			get { return this.textAreaAlignment; }
			set { this.textAreaAlignment = value; }
		}
	}

	public class UltraListViewListSettings
	{
		private Size imageSize = Size.Empty;
		private bool multiColumn = true;

		internal UltraListViewListSettings()
		{
		}

		public Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		public bool MultiColumn
		{
			get { return this.multiColumn; }
			set { this.multiColumn = value; }
		}
	}

	public class UltraListViewThumbnailsSettings
	{
		private Size imageSize = Size.Empty;
		private Size spacing = Size.Empty;
		private TextAreaAlignment textAreaAlignment = TextAreaAlignment.Default;
		private ItemAlignment alignment = ItemAlignment.Default;

		internal UltraListViewThumbnailsSettings()
		{
		}

		public Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		public Size Spacing
		{
			get { return this.spacing; }
			set { this.spacing = value; }
		}

		public TextAreaAlignment TextAreaAlignment
		{
			get { return this.textAreaAlignment; }
			set { this.textAreaAlignment = value; }
		}

		public ItemAlignment Alignment
		{
			get { return this.alignment; }
			set { this.alignment = value; }
		}
	}

	/// <summary>Maps a key to an action, given the states and modifier keys that must be absent or present.</summary>
	public class UltraListViewKeyActionMapping
	{
		private Keys keyCode;
		private UltraListViewAction actionCode;
		private readonly UltraListViewStates stateDisallowed;
		private readonly UltraListViewStates stateRequired;
		private readonly SpecialKeys specialKeysDisallowed;
		private readonly SpecialKeys specialKeysRequired;

		public UltraListViewKeyActionMapping(Keys keyCode, UltraListViewAction actionCode, UltraListViewStates stateDisallowed,
			UltraListViewStates stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode
		{
			get { return this.keyCode; }
			set { this.keyCode = value; }
		}

		public UltraListViewAction ActionCode
		{
			get { return this.actionCode; }
			set { this.actionCode = value; }
		}
	}

	/// <summary>The key mappings; starts with a mapping per navigation key.</summary>
	public class UltraListViewKeyActionMappingsCollection
	{
		private readonly List<UltraListViewKeyActionMapping> list = new List<UltraListViewKeyActionMapping>();

		internal UltraListViewKeyActionMappingsCollection()
		{
			this.AddDefault(Keys.Down, UltraListViewAction.SelectNextItem);
			this.AddDefault(Keys.Up, UltraListViewAction.SelectPrevItem);
			this.AddDefault(Keys.Right, UltraListViewAction.SelectNextColumn);
			this.AddDefault(Keys.Left, UltraListViewAction.SelectPrevColumn);
			this.AddDefault(Keys.Home, UltraListViewAction.SelectFirstItem);
			this.AddDefault(Keys.End, UltraListViewAction.SelectLastItem);
			this.AddDefault(Keys.PageUp, UltraListViewAction.SelectPrevPage);
			this.AddDefault(Keys.PageDown, UltraListViewAction.SelectNextPage);
		}

		private void AddDefault(Keys key, UltraListViewAction action)
		{
			this.list.Add(new UltraListViewKeyActionMapping(key, action, UltraListViewStates.InEditMode, 0, SpecialKeys.All, 0));
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UltraListViewKeyActionMapping this[int index]
		{
			get { return this.list[index]; }
		}

		public void Add(UltraListViewKeyActionMapping mapping)
		{
			this.list.Add(mapping);
		}

		public void Remove(int index)
		{
			this.list.RemoveAt(index);
		}
	}

	public class ItemSelectionChangedEventArgs : EventArgs
	{
		private readonly UltraListViewSelectedItemsCollection selectedItems;

		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
		{
			this.selectedItems = selectedItems;
		}

		/// <summary>The selection after the change.</summary>
		public UltraListViewSelectedItemsCollection SelectedItems
		{
			get { return this.selectedItems; }
		}
	}

	public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

	public class ItemSelectionChangingEventArgs : CancelEventArgs
	{
		private readonly UltraListViewSelectedItemsCollection selectedItems;

		public ItemSelectionChangingEventArgs(UltraListViewSelectedItemsCollection selectedItems)
		{
			this.selectedItems = selectedItems;
		}

		/// <summary>The selection the change would make.</summary>
		public UltraListViewSelectedItemsCollection SelectedItems
		{
			get { return this.selectedItems; }
		}
	}

	public delegate void ItemSelectionChangingEventHandler(object sender, ItemSelectionChangingEventArgs e);

	/// <summary>The element of an item (for draw filters); the list view draws without elements.</summary>
	public class UltraListViewItemUIElement : UIElement
	{
		private readonly UltraListViewItem item;

		internal UltraListViewItemUIElement(UIElement parent, UltraListViewItem item) : base(parent)
		{
			this.item = item;
		}

		public UltraListViewItem Item
		{
			get { return this.item; }
		}
	}

	public class UltraListViewIconicTextAreaUIElement : UIElement
	{
		internal UltraListViewIconicTextAreaUIElement(UIElement parent) : base(parent)
		{
		}
	}

	public class UltraListViewIconicImageAreaUIElement : UIElement
	{
		internal UltraListViewIconicImageAreaUIElement(UIElement parent) : base(parent)
		{
		}
	}

	[Flags]
	public enum UltraListViewStates
	{
		ActiveItem = 1,
		InEditMode = 2,
		MouseOverItem = 4,
		Selecting = 8
	}

	public enum UltraListViewAction
	{
		ActivateFirstItem,
		ActivateLastItem,
		ActivateNextItem,
		ActivatePrevItem,
		ActivateNextColumn,
		ActivatePrevColumn,
		ActivateNextPage,
		ActivatePrevPage,
		ActivateSelectedItem,
		ActivateHoveredItem,
		SelectFirstItem,
		SelectLastItem,
		SelectNextItem,
		SelectPrevItem,
		SelectNextColumn,
		SelectPrevColumn,
		SelectNextPage,
		SelectPrevPage,
		ExtendSelectionUp,
		ExtendSelectionDown,
		ExtendSelectionLeft,
		ExtendSelectionRight,
		ExtendSelectionHome,
		ExtendSelectionEnd,
		ExtendSelectionPageUp,
		ExtendSelectionPageDown
	}

	public enum UltraListViewStyle
	{
		Icons,
		List,
		Thumbnails
	}

	public enum SelectionType
	{
		Single,
		Extended
	}

	public enum TextAreaAlignment
	{
		Default,
		Left,
		Right
	}

	public enum ItemAlignment
	{
		Default,
		LeftToRight
	}

	public enum ItemTipStyle
	{
		Default,
		HintAsNeeded
	}
}
