// Stand-in for a part of the suite's Infragistics.Win.UltraWinGrid namespace, which can't be had here;
// written only from how this project's code calls it. Its bands, columns, rows and cells are data objects built
// from the bound list, which it follows through ListChanged (GridDisplay.cs shows them).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
	public abstract partial class UltraGridBase : Infragistics.Win.UltraControlBase
	{
		private readonly UltraGridLayout layout;
		private RowsCollection rows = new RowsCollection(null, null);
		private UltraGridRow activeRow;
		private UltraGridCell activeCell;
		private RowScrollRegion activeRowScrollRegion;
		private UltraGridCell editCell;

		protected UltraGridBase()
		{
			this.layout = new UltraGridLayout(this);
		}

		public event InitializeLayoutEventHandler InitializeLayout;
		public event InitializeRowEventHandler InitializeRow;
		public event EventHandler AfterRowActivate;
		public event RowEventHandler AfterRowExpanded;
		public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
		public event EventHandler AfterEnterEditMode;

		public UltraGridLayout DisplayLayout { get { return this.layout; } }
		public RowsCollection Rows { get { return this.rows; } }
		// The calc manager the hosting application gives the grid; its columns report it to formula editors.
		public IUltraCalcManager CalcManager { get; set; }
		public UltraGridRow ActiveRow { get { return this.activeRow; } }
		public UltraGridCell ActiveCell { get { return this.activeCell; } }
		public bool SyncWithCurrencyManager { get; set; }
		// The filter UI provider of the filter row; when set, a filter row shows above the rows, its cells edited by
		// the provider's filter cell editor.
		public IFilterUIProviderEx FilterRowUIProvider { get; set; }

		public RowScrollRegion ActiveRowScrollRegion
		{
			get
			{
				if (this.activeRowScrollRegion == null)
					this.activeRowScrollRegion = new RowScrollRegion(this);
				return this.activeRowScrollRegion;
			}
		}

		// Binds to the list behind dataSource (a BindingSource's own list): band 0 from the items' public
		// properties, a child band per IList property (up to MaxBandDepth), then InitializeLayout, then the rows.
		public void SetDataBinding(object dataSource, string dataMember)
		{
			BindingSource bindingSource = dataSource as BindingSource;
			IList list = bindingSource != null ? bindingSource.List : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			this.SetActive(null, null);
			this.rows.Bind(null);
			this.layout.CreateBands(list == null ? null : ListBindingHelper.GetListItemProperties(list));
			if (this.InitializeLayout != null)
				this.InitializeLayout(this, new InitializeLayoutEventArgs(this.layout));
			this.rows = new RowsCollection(this.layout.Bands.Count > 0 ? this.layout.Bands[0] : null, null);
			this.rows.Bind(list);
		}

		public bool PerformAction(UltraGridAction action)
		{
			BeforeUltraGridPerformActionEventArgs e = new BeforeUltraGridPerformActionEventArgs(action);
			if (this.BeforePerformAction != null)
				this.BeforePerformAction(this, e);
			if (e.Cancel)
				return false;
			return action != UltraGridAction.EnterEditMode || this.EnterEditMode();
		}

		// Shows the filter's conditions in a plain modal dialog; on OK writes the edited conditions back.
		public static bool ShowCustomFilterDialogHelper(ColumnFilter columnFilter, RowsCollection rows)
		{
			using (CustomFilterDialog dialog = new CustomFilterDialog(columnFilter))
				return dialog.ShowDialog() == DialogResult.OK;
		}

		internal void OnInitializeRow(UltraGridRow row, bool reInitialize)
		{
			if (this.InitializeRow != null)
				this.InitializeRow(this, new InitializeRowEventArgs(row, reInitialize));
		}

		internal void OnAfterRowExpanded(UltraGridRow row)
		{
			if (this.AfterRowExpanded != null)
				this.AfterRowExpanded(this, new RowEventArgs(row));
		}

		internal void SetActive(UltraGridRow row, UltraGridCell cell)
		{
			bool rowChanged = this.activeRow != row;
			if (rowChanged || this.activeCell != cell)
				this.ExitEditMode();
			this.activeRow = row;
			this.activeCell = cell;
			if (rowChanged && row != null && this.AfterRowActivate != null)
				this.AfterRowActivate(this, EventArgs.Empty);
			this.Invalidate();
		}

		// Edits the active cell with its column's editor (EnterEditMode with a cell element and the cell value); a
		// ControlContainerEditor's editing control is shown in the grid.
		private bool EnterEditMode()
		{
			if (this.editCell != null)
				return true;
			EmbeddableEditorBase editor = this.activeCell == null ? null : this.activeCell.Column.Editor;
			if (editor == null || !editor.EnterEditMode(new CellUIElement(this.layout.UIElement, editor, this.activeCell), this.activeCell.Value))
				return false;
			this.editCell = this.activeCell;
			Control control = this.EditingControl;
			if (control != null)
			{
				control.Bounds = this.GetRowBounds(this.editCell.Row);
				this.Controls.Add(control);
				control.Visible = true;
			}
			if (this.AfterEnterEditMode != null)
				this.AfterEnterEditMode(this, EventArgs.Empty);
			return true;
		}

		// Writes the edited value back into the cell and leaves edit mode.
		private void ExitEditMode()
		{
			if (this.editCell == null)
				return;
			UltraGridCell cell = this.editCell;
			Control control = this.EditingControl;
			this.editCell = null;
			cell.Value = cell.Column.Editor.Value;
			cell.Column.Editor.ExitEditMode(true, true);
			if (control != null)
				this.Controls.Remove(control);
		}

		private Control EditingControl
		{
			get
			{
				ControlContainerEditor editor = this.editCell.Column.Editor as ControlContainerEditor;
				return editor != null ? editor.EditingControl : null;
			}
		}
	}

	// The element a cell is edited in: its context answers the cell and the cell's rows; its owner gives the
	// column's value list, or for a filter row cell the column's filter list.
	internal sealed class CellUIElement : EmbeddableUIElementBase
	{
		private static readonly CellEditorOwner owner = new CellEditorOwner();

		internal CellUIElement(UIElement parent, EmbeddableEditorBase editor, UltraGridCell cell) : base(parent, owner, editor, cell) { }

		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			RowsCollection rows = ((UltraGridCell)this.OwnerContext).Row.ParentCollection;
			return type.IsInstanceOfType(rows) ? rows : base.GetContext(type, checkParentElementContexts);
		}

		private sealed class CellEditorOwner : EmbeddableEditorOwnerBase
		{
			public override IValueList GetValueList(object ownerContext)
			{
				UltraGridCell cell = (UltraGridCell)ownerContext;
				return cell.IsFilterRowCell ? cell.Row.ParentCollection.GetFilterValueList(cell.Column) : cell.Column.ValueList;
			}
		}
	}

	public class UltraGrid : UltraGridBase, ISupportInitialize
	{
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}

	public class UltraGridLayout
	{
		private readonly UltraGridBase grid;
		private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
		private readonly UltraGridOverride @override = new UltraGridOverride();
		private UIElement uiElement;

		internal UltraGridLayout(UltraGridBase grid)
		{
			this.grid = grid;
			this.MaxBandDepth = 100;
		}

		public UltraGridBase Grid { get { return this.grid; } }
		public ReadOnlyCollection<UltraGridBand> Bands { get { return this.bands.AsReadOnly(); } }
		public UltraGridOverride Override { get { return this.@override; } }
		public int MaxBandDepth { get; set; }

		// The grid lays its rows out anew each time it paints, so the element's children are rebuilt on each use.
		public UIElement UIElement
		{
			get
			{
				if (this.uiElement == null)
					this.uiElement = new LayoutUIElement(this.grid);
				this.uiElement.DirtyChildElements(false);
				return this.uiElement;
			}
		}

		public AppearanceBase Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public AutoFitStyle AutoFitStyle { get; set; }
		public int InterBandSpacing { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public RowConnectorStyle RowConnectorStyle { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }

		internal void CreateBands(PropertyDescriptorCollection properties)
		{
			this.bands.Clear();
			if (properties != null)
				this.CreateBand(properties, 1);
		}

		private UltraGridBand CreateBand(PropertyDescriptorCollection properties, int depth)
		{
			UltraGridBand band = new UltraGridBand(this, this.bands.Count);
			this.bands.Add(band);
			foreach (PropertyDescriptor property in properties)
			{
				if (!typeof(IList).IsAssignableFrom(property.PropertyType) || property.PropertyType.IsArray)
					band.Columns.Add(property.Name, property);
				else if (depth < this.MaxBandDepth)
					band.ChildBandProperties.Add(new KeyValuePair<PropertyDescriptor, UltraGridBand>(property,
						this.CreateBand(TypeDescriptor.GetProperties(ItemType(property.PropertyType)), depth + 1)));
			}
			return band;
		}

		// The type of a list type's items, from its int indexer.
		private static Type ItemType(Type listType)
		{
			System.Reflection.PropertyInfo indexer = listType.GetProperty("Item", new Type[] { typeof(int) });
			return indexer != null ? indexer.PropertyType : typeof(object);
		}

		// The grid's root element, over its client area: for each row the grid lays out, a RowUIElement at the row's
		// bounds holding a RowCellAreaUIElement, which holds an element for each shown cell.
		private sealed class LayoutUIElement : ControlUIElementBase
		{
			internal LayoutUIElement(Control control) : base(control) { }

			public override Rectangle Rect
			{
				get { return this.Control.ClientRectangle; }
				set { }
			}

			protected override void PositionChildElements()
			{
				this.ChildElements.Clear();
				foreach (KeyValuePair<UltraGridRow, Rectangle> pair in ((UltraGridBase)this.Control).GetRowBounds())
				{
					RowUIElement rowElement = new RowUIElement(this);
					RowCellAreaUIElement cellArea = new RowCellAreaUIElement(rowElement);
					rowElement.Row = cellArea.Row = pair.Key;
					rowElement.PrimaryContext = pair.Key;
					rowElement.Rect = cellArea.Rect = pair.Value;
					foreach (KeyValuePair<UltraGridColumn, Rectangle> cell in UltraGridBase.GetColumnBounds(pair.Key.Band, pair.Value))
					{
						CellUIElement cellElement = new CellUIElement(cellArea, cell.Key.Editor, pair.Key.Cells.GetCell(cell.Key));
						cellElement.Rect = cell.Value;
						cellArea.ChildElements.Add(cellElement);
					}
					rowElement.ChildElements.Add(cellArea);
					this.ChildElements.Add(rowElement);
				}
			}
		}
	}

	public class UltraGridOverride
	{
		public DefaultableBoolean RowSelectors { get; set; }
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		public RowSizing RowSizing { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
		public int SummaryFooterSpacingAfter { get; set; }
		public int SummaryFooterSpacingBefore { get; set; }
		public TipStyle TipStyleScroll { get; set; }
		public AppearanceBase ActiveRowAppearance { get; set; }
		public AppearanceBase RowAppearance { get; set; }
		public int MinRowHeight { get; set; }
	}

	public class UltraGridBand
	{
		private readonly UltraGridLayout layout;
		private readonly int index;
		private readonly ColumnsCollection columns;
		private readonly SummariesCollection summaries = new SummariesCollection();
		private ColumnFiltersCollection columnFilters;
		internal readonly List<KeyValuePair<PropertyDescriptor, UltraGridBand>> ChildBandProperties = new List<KeyValuePair<PropertyDescriptor, UltraGridBand>>();

		internal UltraGridBand(UltraGridLayout layout, int index)
		{
			this.layout = layout;
			this.index = index;
			this.columns = new ColumnsCollection(this);
			this.ColHeadersVisible = true;
		}

		public int Index { get { return this.index; } }
		public UltraGridLayout Layout { get { return this.layout; } }
		public ColumnsCollection Columns { get { return this.columns; } }
		public SummariesCollection Summaries { get { return this.summaries; } }
		public int Indentation { get; set; }
		public bool ColHeadersVisible { get; set; }
		public RowFilterMode RowFilterMode { get; set; }

		public RowFilterMode RowFilterModeResolved
		{
			get { return this.RowFilterMode == RowFilterMode.Default ? RowFilterMode.AllRowsInBand : this.RowFilterMode; }
		}

		// The band's live filters (RowFilterMode AllRowsInBand): a change re-filters every row collection of the band.
		public ColumnFiltersCollection ColumnFilters
		{
			get
			{
				if (this.columnFilters == null)
					this.columnFilters = new ColumnFiltersCollection(delegate { this.layout.Grid.Rows.FilterBand(this); });
				return this.columnFilters;
			}
		}
	}

	public class SummariesCollection
	{
		public void Add(SummaryType summaryType, UltraGridColumn column) { }
	}

	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

		internal ColumnsCollection(UltraGridBand band)
		{
			this.band = band;
		}

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = this.columns.Find(c => c.Key == key);
				if (column == null)
					throw new ArgumentException("No column with the key " + key, "key");
				return column;
			}
		}

		public bool Exists(string key)
		{
			return this.columns.Exists(c => c.Key == key);
		}

		// An unbound column: its cells keep the value set on them.
		public UltraGridColumn Add(string key)
		{
			return this.Add(key, null);
		}

		internal UltraGridColumn Add(string key, PropertyDescriptor property)
		{
			UltraGridColumn column = new UltraGridColumn(this.band, key, property);
			this.columns.Add(column);
			return column;
		}

		public IEnumerator<UltraGridColumn> GetEnumerator() { return this.columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}

	public class UltraGridColumn : Infragistics.Shared.KeyedSubObjectBase, IFormulaProvider
	{
		private readonly UltraGridBand band;
		private readonly ColumnHeader header;
		private RowLayoutColumnInfo rowLayoutColumnInfo;
		private string formula;
		internal readonly PropertyDescriptor Property;

		internal UltraGridColumn(UltraGridBand band, string key, PropertyDescriptor property) : base(key)
		{
			this.band = band;
			this.Property = property;
			this.header = new ColumnHeader(property != null ? property.DisplayName : key);
			this.DataType = property != null ? property.PropertyType : typeof(string);
		}

		public UltraGridBand Band { get { return this.band; } }
		public UltraGridLayout Layout { get { return this.band.Layout; } }
		public ColumnHeader Header { get { return this.header; } }
		public Type DataType { get; set; }
		public bool Hidden { get; set; }
		public EmbeddableEditorBase Editor { get; set; }
		public IValueList ValueList { get; set; }
		public IValueAppearance ValueBasedAppearance { get; set; }
		public string MaskInput { get; set; }
		public MaskMode MaskClipMode { get; set; }

		public RowLayoutColumnInfo RowLayoutColumnInfo
		{
			get
			{
				if (this.rowLayoutColumnInfo == null)
					this.rowLayoutColumnInfo = new RowLayoutColumnInfo();
				return this.rowLayoutColumnInfo;
			}
		}

		// A new Font each call (the caller disposes it), from the grid's font.
		public Font GetResolvedFont()
		{
			Font font = this.band.Layout.Grid.Font;
			return new Font(font, font.Style);
		}

		// The grid's calc manager; formulas are kept, never calculated.
		IUltraCalcManager IFormulaProvider.CalcManager { get { return this.band.Layout.Grid.CalcManager; } }
		string IFormulaProvider.Formula { get { return this.formula; } set { this.formula = value; } }
		IUltraCalcParticipant IFormulaProvider.Participant { get { return null; } }
		IUltraCalcReference IFormulaProvider.Reference { get { return null; } }
	}

	public class ColumnHeader
	{
		internal ColumnHeader(string caption)
		{
			this.Caption = caption;
		}

		public string Caption { get; private set; }
	}

	public class RowLayoutColumnInfo
	{
		public int OriginX { get; set; }
		public int OriginY { get; set; }
		public int SpanX { get; set; }
		public int SpanY { get; set; }
	}

	// The rows of one bound list. Rows are kept per list object, so a row survives list changes that keep its object.
	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly UltraGridBand band;
		private readonly UltraGridRow parentRow;
		private readonly List<UltraGridRow> rows = new List<UltraGridRow>();
		private IList list;
		private ColumnFiltersCollection columnFilters;
		private UltraGridFilterRow filterRow;

		internal RowsCollection(UltraGridBand band, UltraGridRow parentRow)
		{
			this.band = band;
			this.parentRow = parentRow;
		}

		public int Count { get { return this.rows.Count; } }
		public UltraGridRow this[int index] { get { return this.rows[index]; } }
		public UltraGridRow ParentRow { get { return this.parentRow; } }
		
		public int VisibleRowCount { get { return this.rows.FindAll(r => !r.IsFilteredOut).Count; } }

		// The filter row of the grid's top rows while the grid has a filter row UI provider, else null.
		public UltraGridFilterRow FilterRow
		{
			get
			{
				if (this.parentRow != null || this.band == null || this.Grid.FilterRowUIProvider == null)
					return null;
				if (this.filterRow == null)
					this.filterRow = new UltraGridFilterRow(this);
				return this.filterRow;
			}
		}
		internal UltraGridBand Band { get { return this.band; } }
		internal IList List { get { return this.list; } }
		internal UltraGridBase Grid { get { return this.band.Layout.Grid; } }

		// The live filters of these sibling rows (RowFilterMode SiblingRowsOnly).
		public ColumnFiltersCollection ColumnFilters
		{
			get
			{
				if (this.columnFilters == null)
					this.columnFilters = new ColumnFiltersCollection(this.Filter);
				return this.columnFilters;
			}
		}

		// The column's filter list: (All), (Blanks) when a cell is blank, then the distinct values in order.
		public ValueList GetFilterValueList(UltraGridColumn column)
		{
			ValueList values = new ValueList();
			List<object> cells = this.rows.ConvertAll(r => r.GetCellValue(column));
			values.ValueListItems.Add(new FilterValueListItem(null, Resources.GetString("RowFilterDropDownAllItem")));
			if (cells.Exists(v => v == null || "".Equals(v)))
				values.ValueListItems.Add(new FilterValueListItem(null, Resources.GetString("RowFilterDropDownBlanksItem")));
			cells.RemoveAll(v => v == null || "".Equals(v));
			cells.Sort();
			for (int i = 0; i < cells.Count; i++)
				if (i == 0 || !cells[i].Equals(cells[i - 1]))
					values.ValueListItems.Add(cells[i], cells[i] is DateTime ? ((DateTime)cells[i]).ToShortDateString() : cells[i].ToString());
			return values;
		}

		public UltraGridRow GetRowAtVisibleIndex(int visibleIndex)
		{
			List<UltraGridRow> visible = this.rows.FindAll(r => !r.IsFilteredOut);
			return visibleIndex >= 0 && visibleIndex < visible.Count ? visible[visibleIndex] : null;
		}

		public void ExpandAll(bool recursive)
		{
			foreach (UltraGridRow row in this.rows.ToArray())
			{
				row.Expanded = true;
				if (recursive && row.ChildBands != null)
					foreach (UltraGridChildBand childBand in row.ChildBands)
						childBand.Rows.ExpandAll(true);
			}
		}

		// Reloads the rows from the lists (all levels); fireInitializeRow raises InitializeRow (ReInitialize) for every kept row.
		public void Refresh(RefreshRow action, bool fireInitializeRow)
		{
			List<UltraGridRow> kept = this.Sync();
			foreach (UltraGridRow row in this.rows.ToArray())
			{
				if (fireInitializeRow && kept.Contains(row))
					this.Grid.OnInitializeRow(row, true);
				if (row.ChildBands != null)
					foreach (UltraGridChildBand childBand in row.ChildBands)
						childBand.Rows.Refresh(action, fireInitializeRow);
			}
		}

		public IEnumerator<UltraGridRow> GetEnumerator() { return this.rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }

		internal int IndexOf(UltraGridRow row)
		{
			return this.rows.IndexOf(row);
		}

		internal void Bind(IList list)
		{
			IBindingList bindingList = this.list as IBindingList;
			if (bindingList != null)
				bindingList.ListChanged -= this.OnListChanged;
			this.list = list;
			bindingList = list as IBindingList;
			if (bindingList != null)
				bindingList.ListChanged += this.OnListChanged;
			this.Sync();
		}

		// Matches the rows to the list: keeps the rows of objects still there, drops the others, creates and
		// initializes rows for new objects. Returns the kept rows.
		internal List<UltraGridRow> Sync()
		{
			List<UltraGridRow> old = new List<UltraGridRow>(this.rows);
			List<UltraGridRow> kept = new List<UltraGridRow>();
			List<UltraGridRow> added = new List<UltraGridRow>();
			this.rows.Clear();
			if (this.list != null && this.band != null)
			{
				foreach (object item in this.list)
				{
					UltraGridRow row = old.Find(r => r.ListObject == item);
					if (row != null)
					{
						old.Remove(row);
						kept.Add(row);
					}
					else
					{
						row = new UltraGridRow(this, item);
						added.Add(row);
					}
					this.rows.Add(row);
				}
			}
			foreach (UltraGridRow row in old)
				row.OnRemoved();
			foreach (UltraGridRow row in added)
				row.Initialize();
			this.Filter();
			return kept;
		}

		// Marks each row filtered out or not, from the band's or these rows' column filters.
		internal void Filter()
		{
			if (this.band == null)
				return;
			ColumnFiltersCollection filters = this.band.RowFilterModeResolved == RowFilterMode.SiblingRowsOnly ? this.columnFilters : this.band.ColumnFilters;
			foreach (UltraGridRow row in this.rows)
				row.IsFilteredOut = filters != null && !filters.MeetsCriteria(row);
		}

		internal void FilterBand(UltraGridBand filteredBand)
		{
			if (this.band == filteredBand)
				this.Filter();
			foreach (UltraGridRow row in this.rows)
				if (row.ChildBands != null)
					foreach (UltraGridChildBand childBand in row.ChildBands)
						childBand.Rows.FilterBand(filteredBand);
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			int index = e.NewIndex;
			if (e.ListChangedType == ListChangedType.ItemChanged && index >= 0 && index < this.rows.Count && this.rows[index].ListObject == this.list[index])
			{
				this.Grid.OnInitializeRow(this.rows[index], true);
				this.Filter();
			}
			else
				this.Sync();
			this.Grid.Invalidate();
		}
	}

	public class UltraGridChildBand
	{
		private readonly RowsCollection rows;

		internal UltraGridChildBand(RowsCollection rows)
		{
			this.rows = rows;
		}

		public RowsCollection Rows { get { return this.rows; } }
	}

	public class UltraGridRow
	{
		private readonly RowsCollection parentCollection;
		private readonly object listObject;
		private readonly CellsCollection cells;
		private ReadOnlyCollection<UltraGridChildBand> childBands;
		private bool expanded;

		internal UltraGridRow(RowsCollection parentCollection, object listObject)
		{
			this.parentCollection = parentCollection;
			this.listObject = listObject;
			this.cells = new CellsCollection(this);
		}

		public object ListObject { get { return this.listObject; } }
		public RowsCollection ParentCollection { get { return this.parentCollection; } }
		public UltraGridRow ParentRow { get { return this.parentCollection.ParentRow; } }
		public UltraGridBand Band { get { return this.parentCollection.Band; } }
		public int Index { get { return this.parentCollection.IndexOf(this); } }
		public CellsCollection Cells { get { return this.cells; } }
		public ReadOnlyCollection<UltraGridChildBand> ChildBands { get { return this.childBands; } }
		public bool IsActiveRow { get { return this.Grid.ActiveRow == this; } }

		// True when the column filters in force exclude this row.
		public bool IsFilteredOut { get; internal set; }

		private UltraGridBase Grid { get { return this.parentCollection.Grid; } }

		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (this.expanded == value)
					return;
				this.expanded = value;
				if (value)
					this.Grid.OnAfterRowExpanded(this);
				this.Grid.Invalidate();
			}
		}

		public void Activate()
		{
			this.Grid.SetActive(this, null);
		}

		// Removes the row's object from its list; the rows follow the list.
		public bool Delete(bool displayPrompt)
		{
			IList list = this.parentCollection.List;
			list.Remove(this.listObject);
			if (!(list is IBindingList))
				this.parentCollection.Sync();
			return true;
		}

		public bool HasParent() { return this.ParentRow != null; }
		public bool HasPrevSibling(bool spanBands, bool includeHidden) { return this.Index > 0; }
		public bool HasNextSibling(bool spanBands, bool includeHidden) { return this.Index < this.parentCollection.Count - 1; }

		public bool HasChild()
		{
			return this.childBands != null && this.childBands.Count > 0 && this.childBands[0].Rows.Count > 0;
		}

		public UltraGridRow GetSibling(SiblingRow sibling, bool spanBands, bool includeHidden, bool includeFilteredOut)
		{
			int index = this.Index + (sibling == SiblingRow.Next ? 1 : -1);
			return index >= 0 && index < this.parentCollection.Count ? this.parentCollection[index] : null;
		}

		// The row's element under the grid's root element; null when the grid doesn't lay the row out.
		public UIElement GetUIElement()
		{
			return this.Grid.DisplayLayout.UIElement.GetDescendant(typeof(RowUIElement), this);
		}

		public void PerformAutoSize() { }
		public void ResolveAppearance(ref AppearanceData appData, AppearancePropFlags requestedProps) { }

		internal object GetCellValue(UltraGridColumn column)
		{
			return this.cells.GetCell(column).Value;
		}

		// A new row: InitializeRow, then its child rows.
		internal void Initialize()
		{
			this.Grid.OnInitializeRow(this, false);
			List<UltraGridChildBand> list = new List<UltraGridChildBand>();
			foreach (KeyValuePair<PropertyDescriptor, UltraGridBand> child in this.Band.ChildBandProperties)
			{
				RowsCollection rows = new RowsCollection(child.Value, this);
				list.Add(new UltraGridChildBand(rows));
				rows.Bind(child.Key.GetValue(this.listObject) as IList);
			}
			this.childBands = list.Count > 0 ? list.AsReadOnly() : null;
		}

		internal void OnRemoved()
		{
			if (this.IsActiveRow)
				this.Grid.SetActive(null, null);
			if (this.childBands != null)
				foreach (UltraGridChildBand childBand in this.childBands)
				{
					foreach (UltraGridRow row in childBand.Rows)
						row.OnRemoved();
					childBand.Rows.Bind(null);
				}
		}
	}

	public class UltraGridSummaryRow : UltraGridRow
	{
		internal UltraGridSummaryRow(RowsCollection parentCollection) : base(parentCollection, null) { }
	}

	public class CellsCollection
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

		internal CellsCollection(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridCell this[string key] { get { return this.GetCell(this.row.Band.Columns[key]); } }

		public bool Exists(string key)
		{
			return this.row.Band.Columns.Exists(key);
		}

		internal UltraGridCell GetCell(UltraGridColumn column)
		{
			UltraGridCell cell;
			if (!this.cells.TryGetValue(column, out cell))
				this.cells[column] = cell = new UltraGridCell(this.row, column);
			return cell;
		}
	}

	public class UltraGridCell
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;
		private object value;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public UltraGridRow Row { get { return this.row; } }
		public UltraGridColumn Column { get { return this.column; } }
		public UltraGridBand Band { get { return this.column.Band; } }
		public bool IsFilterRowCell { get { return this.row is UltraGridFilterRow; } }

		// A bound cell reads and writes its list object's property; an unbound cell keeps its value.
		public object Value
		{
			get { return this.column.Property != null ? this.column.Property.GetValue(this.row.ListObject) : this.value; }
			set
			{
				if (this.column.Property != null && !this.column.Property.IsReadOnly)
					this.column.Property.SetValue(this.row.ListObject, value);
				else
					this.value = value;
			}
		}

		public void Activate()
		{
			this.row.ParentCollection.Grid.SetActive(this.row, this);
		}
	}

	public class RowScrollRegion
	{
		private readonly UltraGridBase grid;

		internal RowScrollRegion(UltraGridBase grid)
		{
			this.grid = grid;
		}

		// The rows not filtered out, in display order: each row followed by the rows of its expanded children.
		public ReadOnlyCollection<VisibleRow> VisibleRows
		{
			get
			{
				List<VisibleRow> list = new List<VisibleRow>();
				AddVisibleRows(this.grid.Rows, list);
				return list.AsReadOnly();
			}
		}

		public void ScrollRowIntoView(UltraGridRow row) { }
		public void Scroll(RowScrollAction action) { }

		private static void AddVisibleRows(RowsCollection rows, List<VisibleRow> list)
		{
			foreach (UltraGridRow row in rows)
			{
				if (row.IsFilteredOut)
					continue;
				list.Add(new VisibleRow(row));
				if (row.Expanded && row.ChildBands != null)
					foreach (UltraGridChildBand childBand in row.ChildBands)
						AddVisibleRows(childBand.Rows, list);
			}
		}
	}

	public class VisibleRow
	{
		private readonly UltraGridRow row;

		internal VisibleRow(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridRow Row { get { return this.row; } }
	}

	// A condition holding a formula; with no calc manager it is kept but never evaluated.
	public class FormulaCondition : ICondition, ICloneable
	{
		private readonly IFormulaProvider formulaProvider;

		public FormulaCondition(IFormulaProvider formulaProvider, string formula)
		{
			this.formulaProvider = formulaProvider;
			this.Formula = formula;
		}

		public string Formula { get; set; }
		public IFormulaProvider FormulaProvider { get { return this.formulaProvider; } }
		public IFormulaProvider ReferenceProvider { get { return this.formulaProvider; } }

		public object Clone()
		{
			return new FormulaCondition(this.formulaProvider, this.Formula);
		}
	}

	#region Event args and delegates

	public class InitializeLayoutEventArgs : EventArgs
	{
		private readonly UltraGridLayout layout;

		public InitializeLayoutEventArgs(UltraGridLayout layout)
		{
			this.layout = layout;
		}

		public UltraGridLayout Layout { get { return this.layout; } }
	}

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

	public class InitializeRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly bool reInitialize;

		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize)
		{
			this.row = row;
			this.reInitialize = reInitialize;
		}

		public UltraGridRow Row { get { return this.row; } }
		public bool ReInitialize { get { return this.reInitialize; } }
	}

	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

	public class RowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;

		public RowEventArgs(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridRow Row { get { return this.row; } }
	}

	public delegate void RowEventHandler(object sender, RowEventArgs e);

	public class BeforeUltraGridPerformActionEventArgs : CancelEventArgs
	{
		private readonly UltraGridAction action;

		public BeforeUltraGridPerformActionEventArgs(UltraGridAction action)
		{
			this.action = action;
		}

		public UltraGridAction UltraGridAction { get { return this.action; } }
	}

	public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);

	#endregion Event args and delegates

	#region UI elements

	public class PreRowAreaUIElement : UIElement
	{
		private UltraGridRow row;

		public PreRowAreaUIElement(UIElement parent) : base(parent) { }

		public UltraGridRow Row { get { return this.row; } }

		public void Initialize(UltraGridRow row)
		{
			this.row = row;
		}
	}

	public class RowCellAreaUIElement : UIElement
	{
		public RowCellAreaUIElement(UIElement parent) : base(parent) { }
		public UltraGridRow Row { get; internal set; }
	}

	public class RowUIElement : UIElement
	{
		public RowUIElement(UIElement parent) : base(parent) { }
		public UltraGridRow Row { get; internal set; }
	}

	public class SummaryFooterUIElement : UIElement
	{
		public SummaryFooterUIElement(UIElement parent) : base(parent) { }
		public RowsCollection Rows { get; internal set; }
	}

	public class RowColRegionIntersectionUIElement : UIElement
	{
		public RowColRegionIntersectionUIElement(UIElement parent) : base(parent) { }
	}

	public class CellButtonUIElement : UIElement
	{
		public CellButtonUIElement(UIElement parent) : base(parent) { }
	}

	#endregion UI elements

	#region Enums

	public enum UltraGridAction
	{
		EnterEditMode, ToggleCheck, CommitAndToggleCheck
	}

	public enum SiblingRow
	{
		Previous, Next
	}

	public enum RefreshRow
	{
		ReloadData
	}

	public enum RowScrollAction
	{
		LineUp, LineDown
	}

	public enum TabNavigation
	{
		Default, NextControlOnLastCell
	}

	public enum ScrollBounds
	{
		Default, ScrollToLastItem
	}

	public enum ShowExpansionIndicator
	{
		Default, CheckOnExpand
	}

	public enum AutoFitStyle
	{
		None, ExtendLastColumn
	}

	public enum RowConnectorStyle
	{
		Default, None
	}

	public enum ScrollStyle
	{
		Default, Immediate
	}

	public enum RowSizing
	{
		Default, AutoFree
	}

	public enum AllowColSizing
	{
		Default, None
	}

	public enum AllowColMoving
	{
		Default, NotAllowed
	}

	public enum AllowRowSummaries
	{
		Default, SingleSummary
	}

	public enum SummaryDisplayAreas
	{
		Default, BottomFixed
	}

	public enum SummaryType
	{
		Custom
	}

	public enum TipStyle
	{
		Default, Hide
	}

	#endregion Enums
}
