/*
 * Backs a conditional-formatting editor. It keeps a cloned copy of a grid column's value-based
 * appearance and mirrors its conditions as a tree of SuperCondition wrappers shown in a grid. When
 * UpdateConditionValueAppearance is called, it rebuilds real ICondition objects from that tree.
 * Rows of the tree move in single steps through MoveActiveRowHelper, which FindNewPosition drives,
 * or by drag and drop, where DragStart creates an indicator manager, DetermineDropLocation fills a
 * shared DropInfo on each move, and DragEnd applies it. Both paths finish in PerformMoveHelper or
 * AddAsFirstChildHelper, which edit the bound lists and reload the grid.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilder;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	/// <summary>
	/// Implements IMessageFilter so keyboard messages can be intercepted while a drag is in
	/// progress; DisposableObject supplies the OnDispose hook used to release cached resources.
	/// </summary>
	internal class ConditionManager : DisposableObject, IMessageFilter
	{
		private const int DRAG_INDICATOR_OFFSET = 7;

		/// <summary>
		/// Bounds of the Windows keyboard message range that PreFilterMessage consumes during a
		/// drag; the key-down message is the first value in that range.
		/// </summary>
		private const int WmKeyFirst = 0x100;
		private const int WmKeyLast = 0x108;

		private const int WmKeyDown = 0x100;

		/// <summary>
		/// Virtual-key code of Escape, compared with the WParam of a key-down message to cancel a
		/// drag.
		/// </summary>
		private const int VkEscape = 0x1B;

		#region Member Variables

		/// <summary>
		/// Working appearance, cloned from the column in the constructor so edits happen on a
		/// separate object from the column's own appearance; null when the column had none, and
		/// created lazily by the property or by UpdateConditionValueAppearance.
		/// </summary>
		private ConditionValueAppearance conditionValueAppearance = null;
		private UltraGridColumn associatedGridColumn = null;
		private Type dataType = typeof(object);
		private FormulaBuilderDialog formulaDialog = null;
		private ConditionValueAppearanceForm conditionValueAppearanceForm = null;
		private StyleAppearancesManager styleAppearancesManager = null;
		/// <summary>
		/// Cache of condition-type value lists keyed by the exact ConditionType value passed to
		/// GetConditonTypesValueList; each distinct key is built once and then reused.
		/// </summary>
		private Dictionary<ConditionType, ValueList> valueLists = new Dictionary<ConditionType, ValueList>(4);
		/// <summary>
		/// Set once in the constructor and never recomputed, even if the column's calc manager
		/// changes later.
		/// </summary>
		private bool isCalcManagerPresent = false;
		private bool displayWarningsWhenNoCalcManagerPresent = false;
		private ValueList conditionOperatorsValueList = null;
		private ValueList logicalOperatorValueList = null;
		private UltraToolTipManager toolTipManager = null;
		private UltraValidator validator = null;
		private string tooltipMessage = SR.GetString("ConditionalFormatting_NoCalcManagerToolTipText");

		private ConditionRowControl controlBeingDragged = null;
		private Bitmap dragPreviewBitmap = null;
		private DragDropIndicatorManager dragDropIndicatorManager = null;
		private Point dragStartOffset = Point.Empty;
		private Point lastDragIndicatorLocation = Point.Empty;
		/// <summary>
		/// Result of the latest DetermineDropLocation call. The same object is reused across mouse
		/// moves and is consumed by DragEnd; it is null outside a drag.
		/// </summary>
		private DropInfo lastDropInfo;
		/// <summary>
		/// Tracks registration as an application message filter so hooking and unhooking are each
		/// done at most once.
		/// </summary>
		private bool messageFilterAdded = false;
		/// <summary>
		/// Exists only while the pointer is above or below the grid during a drag; created by
		/// StartScrollTimer and destroyed by StopScrollTimer.
		/// </summary>
		private Timer scrollTimer = null;

		/// <summary>
		/// Paired caches keyed by image kind: the fore color an image was built with, and the image
		/// itself. GetColorizedImage hands out clones, so the originals stay owned here and are
		/// disposed in OnDispose.
		/// </summary>
		private Dictionary<ColorizedImage, Color> colorizedImageColorDictionary = null;
		private Dictionary<ColorizedImage, Image> colorizedImageDictionary = null;
		/// <summary>
		/// Top-level list that rows without a parent row map to in the move helpers.
		/// </summary>
		private BindingList<SuperCondition> rootConditionList = null;
		/// <summary>
		/// These appearances are static, so every ConditionManager instance shares the same
		/// objects.
		/// </summary>
		internal static Appearance ConditionGroupControlContentPanelAppearance = new Appearance("ConditionGroupControlContentPanelAppearance");

		internal static Appearance ActiveRowAppearance = new Appearance("ActiveRowAppearance");
		internal static Appearance InActiveRowAppearance = new Appearance("InActiveRowAppearance");

		/// <summary>
		/// Increment this value when we want to prevent updates in the UpdateConditionPreview method
		/// </summary>
		private int updateConditionPreviewSuspended = 0;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Requires a non-null column, because its DataType and ValueBasedAppearance are read
		/// immediately; the form and validator are stored as given.
		/// </summary>
		internal ConditionManager(UltraGridColumn associatedGridColumn, ConditionValueAppearanceForm form,
								   UltraValidator validator, bool displayWarningsWhenNoCalcManagerPresent)
		{
			this.associatedGridColumn = associatedGridColumn;
			this.dataType = associatedGridColumn.DataType;

			this.conditionValueAppearance =
				associatedGridColumn.ValueBasedAppearance != null ? (ConditionValueAppearance)associatedGridColumn.ValueBasedAppearance.Clone() : null;

			this.conditionValueAppearanceForm = form;
			this.validator = validator;
			this.displayWarningsWhenNoCalcManagerPresent = displayWarningsWhenNoCalcManagerPresent;

			//Initialize the appearances
			ActiveRowAppearance.BackColor = SystemColors.ControlLight;
			// The static appearances are shared, so each construction rewrites the same objects
			// with the current system colors.
			ActiveRowAppearance.ForeColor = SystemColors.ControlText;

			InActiveRowAppearance.BackColor = SystemColors.ControlLightLight;
			InActiveRowAppearance.ForeColor = SystemColors.ControlText;

			ConditionGroupControlContentPanelAppearance.BorderColor = SystemColors.ControlLight;

			// A column that is not an IFormulaProvider, or whose calc manager is null, is treated
			// as having no calc manager.
			IFormulaProvider formulaProviderForGridColumn = this.associatedGridColumn as IFormulaProvider;
			this.isCalcManagerPresent = formulaProviderForGridColumn != null && formulaProviderForGridColumn.CalcManager != null;
		}

		#endregion //Constructor

		#region Internal

		#region ActiveRow

		/// <summary>
		/// Returns null when no form was supplied, otherwise the row the form reports as active;
		/// every move and drag operation starts from this row.
		/// </summary>
		internal UltraGridRow ActiveRow
		{
			get
			{
				if (this.conditionValueAppearanceForm == null)
					return null;

				return this.conditionValueAppearanceForm.ActiveRow;
			}
		}

		#endregion //ActiveRow

		#region AssociatedGridColumn

		internal UltraGridColumn AssociatedGridColumn
		{
			get
			{
				return this.associatedGridColumn;
			}
		}

		#endregion //AssociatedGridColumn

		#region ConditionOperatorsValueList

		/// <summary>
		/// Built on first access and then reused for the lifetime of this manager.
		/// </summary>
		internal ValueList ConditionOperatorsValueList
		{
			get
			{
				if (this.conditionOperatorsValueList == null)
					this.conditionOperatorsValueList = ConditionHelperMethods.GetOperatorsValueList();

				return this.conditionOperatorsValueList;
			}
		}

		#endregion //ConditionOperatorsValueList

		#region ConditionValueAppearance

		/// <summary>
		/// Never returns null: an empty ConditionValueAppearance is created on first access if the
		/// column had none.
		/// </summary>
		public ConditionValueAppearance ConditionValueAppearance
		{
			get
			{
				if (this.conditionValueAppearance == null)
					this.conditionValueAppearance = new ConditionValueAppearance();

				return this.conditionValueAppearance;
			}
		}

		#endregion //ConditionValueAppearance

		#region Grid

		private UltraGrid Grid
		{
			get
			{
				if (this.conditionValueAppearanceForm == null)
					return null;

				return this.conditionValueAppearanceForm.Grid;
			}
		}

		#endregion //Grid

		#region IsCalcManagerPresent

		internal bool IsCalcManagerPresent
		{
			get
			{
				return this.isCalcManagerPresent;
			}
		}

		#endregion //IsCalcManagerPresent

		#region DisplayWarningsWhenNoCalcManagerPresent

		internal bool DisplayWarningsWhenNoCalcManagerPresent
		{
			get
			{
				return this.displayWarningsWhenNoCalcManagerPresent;
			}
		}

		#endregion //DisplayWarningsWhenNoCalcManagerPresent

		#region LogicalOperatorValueList

		internal ValueList LogicalOperatorValueList
		{
			get
			{
				if (this.logicalOperatorValueList == null)
					this.logicalOperatorValueList = ConditionHelperMethods.CreateLogicalOperatorValueList();

				return this.logicalOperatorValueList;
			}
		}

		#endregion //LogicalOperatorValueList

		#region RootConditionList

		/// <summary>
		/// Must be assigned before AreAllConditionsValid, UpdateConditionValueAppearance or any row
		/// move, because each of them enumerates or edits this list.
		/// </summary>
		public BindingList<SuperCondition> RootConditionList
		{
			get
			{
				return this.rootConditionList;
			}
			set
			{
				this.rootConditionList = value;
			}
		}

		#endregion //RootConditionList

		#region StyleAppearancesManager

		/// <summary>
		/// Built on first access from the column's grid. The default font comes from the column's
		/// resolved font, and that temporary Font is disposed as soon as its name and size are
		/// copied. Stays null when there is no column.
		/// </summary>
		internal StyleAppearancesManager StyleAppearancesManager
		{
			get
			{
				if (this.styleAppearancesManager == null && this.associatedGridColumn != null)
				{
					this.styleAppearancesManager = new StyleAppearancesManager(this.associatedGridColumn.Band.Layout.Grid);

					using (Font resolvedFont = this.associatedGridColumn.GetResolvedFont())
						this.styleAppearancesManager.InitializeDefaultFont(resolvedFont.Name, resolvedFont.Size);
				}

				return this.styleAppearancesManager;
			}
		}

		#endregion //StyleAppearancesManager

		#region ToolTipManager

		/// <summary>
		/// Created on first use as a balloon-style tooltip manager, then reused by ShowToolTip and
		/// DragStart.
		/// </summary>
		internal UltraToolTipManager ToolTipManager
		{
			get
			{
				if (this.toolTipManager == null)
				{
					this.toolTipManager = new UltraToolTipManager();
					this.toolTipManager.AutoPopDelay = 0;
					this.toolTipManager.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
				}

				return this.toolTipManager;
			}
		}

		#endregion //ToolTipManager

		#region Validator

		internal UltraValidator Validator
		{
			get
			{
				return this.validator;
			}
		}

		#endregion //Validator

		#endregion //Internal

		#region Methods

		#region OnDispose

		/// <summary>
		/// Releases the style manager, the formula dialog and every cached colorized image. The
		/// color dictionary holds only Color values, so it is just cleared.
		/// </summary>
		protected override void OnDispose()
		{
			if (this.styleAppearancesManager != null)
			{
				this.styleAppearancesManager.Dispose();
				this.styleAppearancesManager = null;
			}

			if (this.formulaDialog != null)
			{
				this.formulaDialog.Dispose();
				this.formulaDialog = null;
			}

			if (this.colorizedImageColorDictionary != null)
			{
				this.colorizedImageColorDictionary.Clear();
				this.colorizedImageColorDictionary = null;
			}

			if (this.colorizedImageDictionary != null)
			{
				foreach (Image i in this.colorizedImageDictionary.Values)
					i.Dispose();

				this.colorizedImageDictionary.Clear();
				this.colorizedImageDictionary = null;
			}
		}

		#endregion //OnDispose

		#region Internal

		#region CreateCondition

		/// <summary>
		/// Recursively turns a SuperCondition into an ICondition. Operator and True map directly,
		/// Formula needs a non-empty formula, and a ConditionGroup keeps only the children that
		/// themselves yield a condition. Returns null for an empty formula, a group with no
		/// surviving children, or any other type. For example, a complemented group whose two
		/// children both have empty formulas yields null, not an empty complemented group.
		/// </summary>
		internal ICondition CreateCondition(SuperCondition superCondition)
		{
			ICondition condition = null;

			switch (superCondition.ConditionType)
			{
				case ConditionType.Operator:
					condition = new OperatorCondition(superCondition.ConditionOperator, superCondition.CompareValue, superCondition.IsCaseSensitive);
					break;

				case ConditionType.Formula:
					string formula = superCondition.Formula;
					// An empty formula yields no condition, which drops this wrapper from the
					// rebuilt appearance.
					if (string.IsNullOrEmpty(formula))
						break;

					condition = new FormulaCondition(this.AssociatedGridColumn, formula);
					break;

				case ConditionType.ConditionGroup:
					ConditionGroup conditionGroup = new ConditionGroup();
					conditionGroup.CombineOperator = superCondition.CombineOperator;

					foreach (SuperCondition child in superCondition.ChildConditions)
					{
						ICondition childCondition = this.CreateCondition(child);
						if (childCondition != null)
							conditionGroup.Add(childCondition);
					}

					// A group left with no usable children is discarded instead of becoming an
					// empty condition.
					if (conditionGroup.Count > 0)
					{
						condition = conditionGroup;
					}

					break;

				case ConditionType.True:
					condition = new TrueCondition();
					break;
			}

			// Only a real condition is wrapped, so a complemented wrapper that yields nothing
			// still returns null.
			if (condition != null && superCondition.IsComplement)
			{
				condition = new ComplementCondition(condition);
			}

			return condition;
		}

		#endregion //CreateCondition

		#region GetColorizedImage

		/// <summary>
		/// Returns a clone of the cached image when the same kind was last built with the same fore
		/// color. If the color differs, the cached original is disposed and rebuilt. Callers own
		/// the returned clone. Example: asking twice for one kind in black builds it once and
		/// returns two clones; asking next in red disposes the black original and caches a red one.
		/// </summary>
		private Image GetColorizedImage(ColorizedImage colorizedImageType, Color foreColor)
		{
			if (this.colorizedImageColorDictionary == null)
				this.colorizedImageColorDictionary = new Dictionary<ColorizedImage, Color>();

			if (this.colorizedImageDictionary == null)
				this.colorizedImageDictionary = new Dictionary<ColorizedImage, Image>();

			Color prevForeColor;
			bool foreColorFound = this.colorizedImageColorDictionary.TryGetValue(colorizedImageType, out prevForeColor);
			if (foreColorFound)
			{
				if (foreColor.Equals(prevForeColor))
				{
					return this.colorizedImageDictionary[colorizedImageType].Clone() as Image;
				}
				else
				{
					// Clears the stale entry before rebuilding, so a null result from the utility
					// below leaves no disposed image in the cache.
					this.colorizedImageColorDictionary[colorizedImageType] = Color.Empty;
					this.colorizedImageDictionary[colorizedImageType].Dispose();
					this.colorizedImageDictionary.Remove(colorizedImageType);
				}
			}

			// When the utility returns null, nothing is cached and null is returned.
			Image returnImage = Utilities.GetColorizedImage(colorizedImageType, foreColor);
			if (returnImage != null)
			{
				this.colorizedImageColorDictionary[colorizedImageType] = foreColor;
				this.colorizedImageDictionary[colorizedImageType] = returnImage;
				returnImage = returnImage.Clone() as Image;
			}

			return returnImage;
		}

		#endregion //GetColorizedImage

		#region GetConditonTypesValueList

		/// <summary>
		/// Builds a list the first time a given ConditionType value is requested and returns that
		/// same instance afterwards.
		/// </summary>
		internal ValueList GetConditonTypesValueList(ConditionType conditionTypes)
		{
			ValueList valueList;
			bool retrievedValueList = this.valueLists.TryGetValue(conditionTypes, out valueList);
			if (retrievedValueList)
				return valueList;

			valueList = ConditionHelperMethods.CreateConditionTypesValueList(conditionTypes);
			this.valueLists[conditionTypes] = valueList;
			return valueList;
		}

		#endregion //GetConditonTypesValueList

		#region MoveActiveRowDown/MoveActiveRowUp

		#region CanMoveActiveRowDown/CanMoveActiveRowUp

		/// <summary>
		/// Runs the same position search as the move without performing it, so the result tells
		/// whether a move would change anything.
		/// </summary>
		internal bool CanMoveActiveRowDown()
		{
			return this.MoveActiveRowHelper(1, false);
		}

		internal bool CanMoveActiveRowUp()
		{
			return this.MoveActiveRowHelper(-1, false);
		}

		#endregion //CanMoveActiveRowDown/CanMoveActiveRowUp

		#region MoveActiveRowDown/MoveActiveRowUp
		public void MoveActiveRowDown()
		{
			this.MoveActiveRowHelper(1, true);
		}

		public void MoveActiveRowUp()
		{
			this.MoveActiveRowHelper(-1, true);
		}
		#endregion //MoveActiveRowDown/MoveActiveRowUp

		#region MoveActiveRowHelper

		/// <summary>
		/// Returns false when there is no active row, the step is zero, or the computed target
		/// equals the row's current place. Otherwise it performs the move when asked and returns
		/// true.
		/// </summary>
		private bool MoveActiveRowHelper(int relativePosition, bool performMove)
		{
			UltraGridRow activeRow = this.ActiveRow;
			if (activeRow == null)
				return false;

			if (relativePosition == 0)
				return false;

			RowsCollection rows = activeRow.ParentCollection;
			int index = activeRow.Index;
			bool addAsChild = false;

			// Fills rows, index and addAsChild. When addAsChild is true, index names the group row
			// in rows that becomes the new parent, not an insert position.
			FindNewPosition(activeRow, relativePosition, ref rows, ref index, ref addAsChild);

			// if there is no change in position, false should be returned
			if (activeRow.ParentCollection == rows && index == activeRow.Index && addAsChild == false)
				return false;

			if (performMove)
			{
				if (addAsChild)
					this.AddAsFirstChildHelper(activeRow, rows, index);
				else
					this.PerformMoveHelper(activeRow, rows, index);
			}

			return true;
		}

		#endregion //MoveActiveRowHelper

		#region FindNewPosition

		/// <summary>
		/// Walks |relativePosition| single steps from the row's current place. It reports the
		/// target collection, the insert index within it, and whether the row should become the
		/// first child of the group at rows[index]. Moving down into an expanded group enters at
		/// its start, and leaving either end of a child list steps out to the parent's level. Some
		/// branches end the walk early with break or return.
		/// </summary>
		private static void FindNewPosition(UltraGridRow row, int relativePosition,
											ref RowsCollection rows, ref int index, ref bool addAsChild)
		{
			int absPosition = Math.Abs(relativePosition);
			bool moveUp = relativePosition < 0;

			int movesSoFar = absPosition;

			rows = row.ParentCollection;
			index = row.Index;

			for (; movesSoFar > 0; movesSoFar--)
			{
				// move up
				if (moveUp)
				{
					// Not the first row, so the target depends on what ends the preceding
					// sibling's subtree, found by descending through expanded groups.
					if (index > 0)
					{
						UltraGridRow prevRow = rows[index - 1];
						UltraGridRow prevDescendant = FindLastDescendant(prevRow);

						bool canAddAsChild = ((SuperCondition)prevDescendant.ListObject).ConditionType == ConditionType.ConditionGroup;
						// FindLastDescendant returns an expanded group only when it has no child
						// rows or no child band. The row then enters that group, at the end of its
						// child rows when a band exists, or else the group is flagged as the new
						// parent.
						if (canAddAsChild && prevDescendant.Expanded && prevDescendant.ChildBands != null)
						{
							if (prevDescendant.ChildBands.Count > 0)
							{
								rows = prevDescendant.ChildBands[0].Rows;
								index = rows.Count;
								break;
							}

							rows = prevDescendant.ParentCollection;
							index = prevDescendant.Index;
							addAsChild = true;
							break;
						}
						else
						{
							// Otherwise stay at the level of that subtree's end. Example: for rows
							// A, G (expanded: x, y), B with B active, the target is G's list at
							// index 2, after y; for a plain previous sibling at index 1, the
							// target is index 1.
							rows = prevDescendant.ParentCollection;
							if (prevDescendant == prevRow)
								index = prevRow.Index;
							else
								index = prevDescendant.Index + 1;
						}
					}
					else
					{
						// First row of a child list: take the group row's own index in its
						// parent's list, which places the row just before the group. At the top
						// level nothing changes.
						UltraGridRow parentRow = rows.ParentRow;
						if (parentRow != null)
						{
							rows = parentRow.ParentCollection;
							index = parentRow.Index;
						}
					}
				}
				else // move down
				{
					// Not the last row in its list.
					if (index < rows.Count - 1)
					{
						UltraGridRow nextRow = rows[index + 1];

						bool canAddAsChild = ((SuperCondition)nextRow.ListObject).ConditionType == ConditionType.ConditionGroup;
						// The next sibling is an expanded group: move to index 0 of its child
						// rows, or flag it as the new parent when it has no child band.
						if (canAddAsChild && nextRow.Expanded && nextRow.ChildBands != null)
						{
							if (nextRow.ChildBands.Count > 0)
							{
								rows = nextRow.ChildBands[0].Rows;
								index = 0;
							}
							else
							{
								rows = nextRow.ParentCollection;
								index = nextRow.Index;
								addAsChild = true;
							}
						}
						else
						{
							// Plain next sibling: step one place down. The index is applied after
							// the row is removed, so i becomes i+1 and lands after the old
							// neighbour.
							index += 1;
						}
					}
					else
					{
						// Last row in its list: stepping down leaves the current group, if there
						// is one.
						UltraGridRow parentRow = rows.ParentRow;
						if (parentRow != null)
						{
							// The parent group has a following sibling. An expanded group sibling
							// is handled as nextRow is above; otherwise the row lands at that
							// sibling's index, just after its old parent group.
							bool canMoveDownOneLevel = (parentRow.Index < parentRow.ParentCollection.Count - 1);
							if (canMoveDownOneLevel)
							{
								UltraGridRow nextRow = parentRow.ParentCollection[parentRow.Index + 1];

								bool canAddAsChild = ((SuperCondition)nextRow.ListObject).ConditionType == ConditionType.ConditionGroup;
								if (canAddAsChild && nextRow.Expanded && nextRow.ChildBands != null)
								{
									if (nextRow.ChildBands.Count > 0)
									{
										rows = nextRow.ChildBands[0].Rows;
										index = 0;
									}
									else
									{
										rows = nextRow.ParentCollection;
										index = nextRow.Index;
										addAsChild = true;
									}
								}
								else
								{
									rows = nextRow.ParentCollection;
									index = nextRow.Index;
								}

								// Ends the whole walk even if more steps were requested.
								return;
							}
							else
							{
								// The parent group is last in its list, so the row goes to the
								// slot after it, which is the end of that list.
								rows = parentRow.ParentCollection;
								index = parentRow.Index + 1;
							}
						}
					}
				}
			}
		}

		#endregion //FindNewPosition

		#region FindLastDescendant

		/// <summary>
		/// Returns the row displayed last within row's subtree. That is the row itself for
		/// non-groups, collapsed groups, groups without a child band and groups without child rows;
		/// otherwise it is the last descendant of its last child.
		/// </summary>
		private static UltraGridRow FindLastDescendant(UltraGridRow row)
		{
			UltraGridRow returnValue = null;

			if (((SuperCondition)row.ListObject).ConditionType != ConditionType.ConditionGroup)
				return row;

			if (row.ChildBands == null || row.ChildBands.Count == 0 || row.Expanded == false)
				return row;

			RowsCollection rows = row.ChildBands[0].Rows;
			int rowCount = rows.Count;
			if (rowCount > 0)
			{
				UltraGridRow lastRow = rows[rowCount - 1];
				returnValue = ConditionManager.FindLastDescendant(lastRow);
			}
			else
			{
				returnValue = row;
			}

			return returnValue;
		}

		#endregion //FindLastDescendant

		#region PerformMoveHelper

		/// <summary>
		/// Moves the bound SuperCondition, not the grid row. It removes the object from the list
		/// behind its current parent and inserts it at newIndex in the list behind
		/// newRowsCollection, then reloads the grid and activates the row at the new place.
		/// newIndex is read after the removal, which is why DragEnd lowers it for later targets in
		/// the same list.
		/// </summary>
		private void PerformMoveHelper(UltraGridRow activeRow, RowsCollection newRowsCollection, int newIndex)
		{
			// get the grid so we can refresh later.
			UltraGridBase grid = activeRow.Band.Layout.Grid;

			// move the object in the list.
			SuperCondition activeObject = (SuperCondition)activeRow.ListObject;

			UltraGridRow oldParentRow = activeRow.ParentRow;
			BindingList<SuperCondition> oldObjects = oldParentRow == null
				? this.RootConditionList : ((SuperCondition)oldParentRow.ListObject).ChildConditions;

			// A null ParentRow means the target is the top level, backed by RootConditionList.
			UltraGridRow newParentRow = newRowsCollection.ParentRow;
			BindingList<SuperCondition> newObjects = newParentRow == null
				? this.RootConditionList : ((SuperCondition)newParentRow.ListObject).ChildConditions;

			// remove it from its old collection
			oldObjects.Remove(activeObject);

			// insert it into its new collection at the specified index.
			newObjects.Insert(newIndex, activeObject);

			// refresh all rows to be sure that positions are correct
			if (grid != null)
				grid.Rows.Refresh(RefreshRow.ReloadData, true);

			// select newly moved to position.
			newRowsCollection[newIndex].Activate();
		}

		#endregion //PerformMoveHelper

		#region AddAsFirstChildHelper

		/// <summary>
		/// Makes the active row's object the first child of the group row at
		/// rowsCollectionOfParent[index], then reloads and activates that group's first child row.
		/// The group row therefore needs a child band once the grid has reloaded.
		/// </summary>
		private void AddAsFirstChildHelper(UltraGridRow activeRow, RowsCollection rowsCollectionOfParent, int index)
		{
			// get the grid so we can refresh later.
			UltraGridBase grid = activeRow.Band.Layout.Grid;

			// move the object in the list.
			SuperCondition activeObject = (SuperCondition)activeRow.ListObject;

			UltraGridRow oldParentRow = activeRow.ParentRow;
			BindingList<SuperCondition> oldObjects = oldParentRow == null
				? this.RootConditionList : ((SuperCondition)oldParentRow.ListObject).ChildConditions;

			// Read before the removal, so index refers to the collection as it was when the target
			// was chosen.
			UltraGridRow parentRow = rowsCollectionOfParent[index];

			UltraGridRow newParentRow = parentRow;
			BindingList<SuperCondition> newObjects = newParentRow == null
				? this.RootConditionList : ((SuperCondition)newParentRow.ListObject).ChildConditions;

			// remove it from its old collection
			oldObjects.Remove(activeObject);

			// insert it into its new collection at the specified index.
			newObjects.Insert(0, activeObject);

			// refresh all rows to be sure that positions are correct
			if (grid != null)
				grid.Rows.Refresh(RefreshRow.ReloadData, true);

			parentRow.ChildBands[0].Rows[0].Activate();
		}
		#endregion //AddAsFirstChildHelper

		#endregion //MoveActiveRowDown/MoveActiveRowUp
				
		#region ResumeUpdateConditionPreview

		/// <summary>
		/// Calls nest: each Suspend needs one matching Resume, and the preview refreshes only when
		/// the count returns to zero on a call that passes true. Example: Suspend, Suspend,
		/// Resume(true) leaves the count at 1 and skips the update; the next Resume(true) reaches 0
		/// and updates.
		/// </summary>
		internal void ResumeUpdateConditionPreview(bool update)
		{
			this.updateConditionPreviewSuspended--;

			if (update && this.updateConditionPreviewSuspended == 0)
				UpdateConditionPreview();
		}

		#endregion //ResumeUpdateConditionPreview

		#region SuspendUpdateConditionPreview

		/// <summary>
		/// Every call raises the counter; UpdateConditionPreview does nothing while it is above
		/// zero.
		/// </summary>
		internal void SuspendUpdateConditionPreview()
		{
			this.updateConditionPreviewSuspended++;
		}

		#endregion //SuspendUpdateConditionPreview

		#region AreAllConditionsValid

		/// <summary>
		/// Checks only the IsValid flag of each top-level wrapper; returns true for an empty list.
		/// </summary>
		internal bool AreAllConditionsValid()
		{
			foreach (SuperCondition wrapper in this.rootConditionList)
			{
				if (wrapper.IsValid == false)
					return false;
			}

			return true;
		}

		#endregion //AreAllConditionsValid

		#region CreateConditionPreviewString

		/// <summary>
		/// Both overloads delegate to the form, so the form must have been supplied.
		/// </summary>
		internal string CreateConditionPreviewString()
		{
			return this.conditionValueAppearanceForm.CreateConditionPreviewString();
		}

		internal string CreateConditionPreviewString(SuperCondition superCondition, StringBuilder sb, bool showConditionDetail)
		{
			return this.conditionValueAppearanceForm.CreateConditionPreviewString(superCondition, sb, 0, showConditionDetail, "");
		}

		#endregion //CreateConditionPreviewString

		#region CreateConditionWrapperList

		/// <summary>
		/// Wraps each top-level condition and passes true with the appearance the source assigns to
		/// that condition; the group overload below passes false and no appearance.
		/// </summary>
		internal static BindingList<SuperCondition> CreateConditionWrapperList(ConditionValueAppearance conditionValueAppearance)
		{
			BindingList<SuperCondition> returnList = new BindingList<SuperCondition>();

			IEnumerator en = conditionValueAppearance.Conditions;

			while (en != null && en.MoveNext())
			{
				ICondition childCondition = (ICondition)en.Current;

				SuperCondition wrapper = new SuperCondition(childCondition, true, conditionValueAppearance[childCondition]);

				returnList.Add(wrapper);
			}

			return returnList;
		}

		internal static BindingList<SuperCondition> CreateConditionWrapperList(ConditionGroup conditionGroup)
		{
			IEnumerator en = conditionGroup.GetEnumerator();

			BindingList<SuperCondition> returnList = new BindingList<SuperCondition>();

			while (en != null && en.MoveNext())
			{
				ICondition childCondition = (ICondition)en.Current;

				SuperCondition wrapper = new SuperCondition(childCondition, false, null);

				returnList.Add(wrapper);
			}

			return returnList;
		}

		#endregion //CreateConditionWrapperList

		#region GetImage

		/// <summary>
		/// Colors the image with the button's resolved fore color. Any other control, or an empty
		/// resolved color, falls back to Control.DefaultForeColor.
		/// </summary>
		internal Image GetImage(ColorizedImage colorizedImageType, Control control)
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.ForeColor;
			UltraButton button = control as UltraButton;
			if (button != null)
				button.ResolveAppearance(ref appData, ref flags);

			Color foreColor = appData.ForeColor;
			if (foreColor.IsEmpty)
				foreColor = Control.DefaultForeColor;

			return this.GetColorizedImage(colorizedImageType, foreColor);
		}

		#endregion //GetImage

		#region SetHideShowCheckEditorText

		/// <summary>
		/// Picks the Show text when isHide is false, otherwise the Hide text, each formatted with
		/// the condition count.
		/// </summary>
		internal string SetHideShowCheckEditorText(bool isHide, int numberOfConditions)
		{
			if (isHide == false)
				return SR.GetString("ConditionalFormatting_ConditionRowControl_Show", numberOfConditions);

			return SR.GetString("ConditionalFormatting_ConditionRowControl_Hide", numberOfConditions);
		}

		#endregion //SetHideShowCheckEditorText

		#region ShowFormulaBuilderDialog

		/// <summary>
		/// Opens a modal formula builder seeded with the row's current formula; the row's formula
		/// is replaced only when the dialog returns OK.
		/// </summary>
		internal void ShowFormulaBuilderDialog(ConditionRowControl rowControl)
		{
			FormulaCondition condition = new FormulaCondition(this.associatedGridColumn, rowControl.Formula);
			FormulaConditionProxy proxy = new FormulaConditionProxy(condition);

			this.formulaDialog = new FormulaBuilderDialog(proxy, false, condition.ReferenceProvider);
			if (this.formulaDialog.ShowDialog() == DialogResult.OK)
			{
				rowControl.Formula = this.formulaDialog.Formula;
			}

			this.formulaDialog.Dispose();
		}

		#endregion //ShowFormulaBuilderDialog

		#region ShowToolTip

		/// <summary>
		/// Attaches the no-calc-manager message to the form as an error balloon and shows it at the
		/// given point.
		/// </summary>
		internal void ShowToolTip(Point point)
		{
			this.ToolTipManager.SetUltraToolTip(this.conditionValueAppearanceForm, new UltraToolTipInfo(string.Empty, ToolTipImage.Error, this.tooltipMessage, DefaultableBoolean.False));
			this.ToolTipManager.ShowToolTip(this.conditionValueAppearanceForm, point);
		}

		#endregion //ShowToolTip

		#region UpdateConditionPreview

		/// <summary>
		/// Skipped while suspended; otherwise the form's preview label is replaced with a freshly
		/// built preview string.
		/// </summary>
		internal void UpdateConditionPreview()
		{
			if (this.updateConditionPreviewSuspended > 0)
				return;

			this.conditionValueAppearanceForm.ConditionPreviewFormattedLinkLabel.Value = this.CreateConditionPreviewString();
		}

		#endregion //UpdateConditionPreview

		#region UpdateConditionValueAppearance

		/// <summary>
		/// Rebuilds the working appearance from scratch. It clears or creates the appearance,
		/// copies the main group's ApplyAllMatchingConditions flag, and adds each root wrapper's
		/// condition with that wrapper's appearance. Wrappers whose condition comes back null, such
		/// as those with empty formulas, are left out.
		/// </summary>
		internal void UpdateConditionValueAppearance()
		{
			if (this.conditionValueAppearance != null)
				this.conditionValueAppearance.Clear();
			else
				this.conditionValueAppearance = new ConditionValueAppearance();

			ConditionGroupControl cgc = this.conditionValueAppearanceForm.MainConditionGroupControl;
			this.conditionValueAppearance.ApplyAllMatchingConditions = cgc.ApplyAllMatchingConditions;

			foreach (SuperCondition wrapper in this.RootConditionList)
			{
				ICondition childCondition = this.CreateCondition(wrapper);

				if (childCondition != null)
				{
					this.conditionValueAppearance.Add(childCondition, wrapper.Appearance);
				}
			}
		}

		#endregion //UpdateConditionValueAppearance

		#endregion //Internal

		#region Private

		#region Drag and Drop Related Code

		/// <summary>
		/// Assigning a new control turns drag state off on the old one and on for the new one;
		/// assigning the same control does nothing.
		/// </summary>
		private ConditionRowControl ControlBeingDragged
		{
			get { return this.controlBeingDragged; }
			set
			{
				if (this.controlBeingDragged != value)
				{
					if (this.controlBeingDragged != null)
						this.controlBeingDragged.SetDrag(false);

					this.controlBeingDragged = value;

					if (this.controlBeingDragged != null)
						this.controlBeingDragged.SetDrag(true);
				}
			}
		}

		/// <summary>
		/// A drag counts as active exactly while the indicator manager exists: DragStart creates it
		/// and DragEnd disposes it.
		/// </summary>
		internal bool IsDragging
		{
			get { return this.dragDropIndicatorManager != null; }
		}

		#region CanScrollGrid

		/// <summary>
		/// Scrolling up is possible when the first top-level row is not the first visible row.
		/// Scrolling down is possible when the last visible row, or its parent if it is a summary
		/// row, is not the last top-level row or is only partly visible. With no scroll region, no
		/// rows or no visible rows it returns false; a last visible row without a UI element counts
		/// as scrollable.
		/// </summary>
		private bool CanScrollGrid(bool up)
		{
			UltraGrid grid = this.Grid;
			RowScrollRegion rsr = grid.ActiveRowScrollRegion;
			int rowsCount = grid.Rows.Count;
			int visibleRowsCount = rsr != null ? rsr.VisibleRows.Count : 0;
			if (rsr != null)
			{
				if (up)
				{
					return rowsCount > 0 && visibleRowsCount > 0 && grid.Rows[0] != rsr.VisibleRows[0].Row;
				}
				else
				{
					if (rowsCount == 0 || visibleRowsCount == 0)
						return false;

					UltraGridRow lastVisibleRow = rsr.VisibleRows[visibleRowsCount - 1].Row;
					UIElement element = lastVisibleRow.GetUIElement();
					if (element == null)
						return true;

					UltraGridSummaryRow lastAsSummaryRow = lastVisibleRow as UltraGridSummaryRow;
					if (lastAsSummaryRow != null)
						lastVisibleRow = lastAsSummaryRow.ParentRow;

					return lastVisibleRow != grid.Rows[rowsCount - 1] || element.IsFullyVisible == false;
				}
			}

			return false;
		}

		#endregion //CanScrollGrid

		#region CreateDragPreviewImage

		/// <summary>
		/// Replaces any earlier preview by drawing the control into a new bitmap of its size, kept
		/// in a field so DragEnd can dispose it.
		/// </summary>
		private Bitmap CreateDragPreviewImage(ConditionRowControl control)
		{
			DisposeDragPreviewImage();

			Rectangle rect = new Rectangle(Point.Empty, control.Size);
			this.dragPreviewBitmap = new Bitmap(rect.Size.Width, rect.Size.Height);
			Utilities.DrawControlToBitmap(control, this.dragPreviewBitmap, rect);
			return this.dragPreviewBitmap;
		}

		#endregion //CreateDragPreviewImage

		#region DetermineDropLocation

		/// <summary>
		/// Turns a screen point into a drop target in lastDropInfo: collection, insert position,
		/// first-child flag, and the indicator's place and width. It starts the scroll timer and
		/// returns false when the point is above or below the grid, and returns false when no
		/// usable element is under it. Indicator locations are computed in grid client coordinates
		/// and converted to screen coordinates at the end.
		/// </summary>
		private bool DetermineDropLocation(Point screenCoord)
		{
			if (this.ActiveRow == null)
				return false;

			UltraGrid grid = this.Grid;

			Rectangle gridRectScreen = grid.Parent.RectangleToScreen(grid.Bounds);

			if (!gridRectScreen.Contains(screenCoord))
			{
				// start the scroll timer
				if (screenCoord.Y < gridRectScreen.Top || screenCoord.Y > gridRectScreen.Bottom)
				{
					this.StartScrollTimer();
				}

				return false;
			}

			// constrain the mouse coords to the row elements, away from the right edge of the grid
			Point mouseCoordsInGridElement = new Point(gridRectScreen.Right - 20, screenCoord.Y);

			// Hit testing at a fixed x means only the pointer's vertical position decides which
			// row or footer is found.
			UIElement elementOverWhichMouseIsPositioned = grid.DisplayLayout.UIElement.ElementFromPoint(grid.PointToClient(mouseCoordsInGridElement));

			if (elementOverWhichMouseIsPositioned != null)
			{
				if (this.lastDropInfo == null)
					this.lastDropInfo = new DropInfo();

				// Every field is reset because the same DropInfo object is reused on each mouse
				// move.
				this.lastDropInfo.AddAsFirstChild = false;
				this.lastDropInfo.DropIndicatorLocation = Point.Empty;
				this.lastDropInfo.ParentCollection = null;
				this.lastDropInfo.Position = -1;
				this.lastDropInfo.WidthOfRow = 0;

				SummaryFooterUIElement asSummaryFooterUIElement = elementOverWhichMouseIsPositioned.GetAncestor(typeof(SummaryFooterUIElement)) as SummaryFooterUIElement;
				// Over a group's summary footer, the top half targets the end of that group's
				// child list; when that list is empty the position stays -1, which DragEnd treats
				// as no drop. The bottom half targets the slot after the group in its parent's
				// list, with the indicator shifted 18 pixels left and widened by 18.
				if (asSummaryFooterUIElement != null)
				{
					if (this.IsPointWithinTopOfRect(screenCoord, asSummaryFooterUIElement.Rect))
					{
						this.lastDropInfo.ParentCollection = asSummaryFooterUIElement.Rows;
						this.lastDropInfo.DropIndicatorLocation = asSummaryFooterUIElement.Rect.Location;
						this.lastDropInfo.WidthOfRow = asSummaryFooterUIElement.Rect.Width;
						
						if (this.lastDropInfo.ParentCollection.Count > 0)
							this.lastDropInfo.Position = this.lastDropInfo.ParentCollection.Count;
					}
					else
					{
						UltraGridRow parentRow = asSummaryFooterUIElement.Rows.ParentRow;
						if (parentRow != null)
						{
							this.lastDropInfo.ParentCollection = parentRow.ParentCollection;
							this.lastDropInfo.DropIndicatorLocation = new Point(asSummaryFooterUIElement.Rect.X - 18, asSummaryFooterUIElement.Rect.Bottom - 1);
							this.lastDropInfo.WidthOfRow = asSummaryFooterUIElement.Rect.Width + 18;
							this.lastDropInfo.Position = parentRow.Index + 1;
						}
					}

					
				}
				else
				{
					RowCellAreaUIElement rowCellAreaUIElement = elementOverWhichMouseIsPositioned.GetAncestor(typeof(RowCellAreaUIElement)) as RowCellAreaUIElement;
					if (rowCellAreaUIElement != null)
					{
						UltraGridRow row = rowCellAreaUIElement.Row;
						Rectangle rc = rowCellAreaUIElement.Rect;

						bool pointWithinTopOfRect = this.IsPointWithinTopOfRect(screenCoord, rc);

						SuperCondition rowCondition = (SuperCondition)row.ListObject;
						// An expanded group hit in its lower half takes the drop inside it: index
						// 0 of its children when it has child rows. Otherwise the lower half is
						// split again, so the third quarter from the top makes the row the group's
						// first child and the bottom quarter places it after the group. Example:
						// with height 20, offsets 10 to 15 mean first child.
						if (rowCondition.ConditionType == ConditionType.ConditionGroup && rowCondition.Expanded && pointWithinTopOfRect == false)
						{
							if (row.HasChild())
							{
								this.lastDropInfo.ParentCollection = row.ChildBands[0].Rows;
								this.lastDropInfo.Position = 0;
								this.lastDropInfo.DropIndicatorLocation = new Point(rc.X + 18, rc.Bottom - 1);
								this.lastDropInfo.WidthOfRow = rc.Width - 18;
							}
							else
							{
								int tempHeight = rc.Height / 2;
								rc.Y += tempHeight;
								rc.Height -= tempHeight;

								pointWithinTopOfRect = this.IsPointWithinTopOfRect(screenCoord, rc);

								if (pointWithinTopOfRect && row.ChildBands != null)
								{
									this.lastDropInfo.AddAsFirstChild = true;
									this.lastDropInfo.ParentCollection = row.ParentCollection;
									this.lastDropInfo.Position = row.Index;
									this.lastDropInfo.DropIndicatorLocation = new Point(rc.X + 18, rc.Y + rc.Height / 2);
									this.lastDropInfo.WidthOfRow = rc.Width - 18;
								}
								else
								{
									this.lastDropInfo.ParentCollection = row.ParentCollection;
									this.lastDropInfo.WidthOfRow = rc.Width;
									this.lastDropInfo.DropIndicatorLocation = new Point(rc.X, rc.Bottom - 1);
									this.lastDropInfo.Position = row.Index + 1;
								}
							}
						}
						else
						{
							// Any other row: the upper half inserts before it and the lower half
							// after it, in the same list.
							this.lastDropInfo.ParentCollection = row.ParentCollection;
							this.lastDropInfo.WidthOfRow = rc.Width;

							if (pointWithinTopOfRect)
							{
								this.lastDropInfo.DropIndicatorLocation = rc.Location;
								this.lastDropInfo.Position = row.Index;
							}
							else
							{
								this.lastDropInfo.DropIndicatorLocation = new Point(rc.X, rc.Bottom - 1);
								this.lastDropInfo.Position = row.Index + 1;
							}
						}
					}
					else
					{
						// Below all rows, the item is appended after the last top-level row. If
						// that row is an expanded group with children, the indicator is drawn
						// under the group's summary footer, shifted 18 pixels left and widened by
						// 18; if the summary row or footer cannot be found, no drop is offered.
						this.lastDropInfo.ParentCollection = grid.Rows;
						UltraGridRow row = this.lastDropInfo.ParentCollection.Count > 0 ? this.lastDropInfo.ParentCollection[this.lastDropInfo.ParentCollection.Count - 1] : null;

						if (row != null)
						{
							UIElement tempElement = row.GetUIElement();
							if (tempElement == null)
								return false;

							int indicatorLocation = 0;
							SuperCondition superCond = (SuperCondition)row.ListObject;
							if (superCond.ConditionType == ConditionType.ConditionGroup && row.HasChild() && row.Expanded)
							{
								int visibleIndex = row.ChildBands[0].Rows.VisibleRowCount - 1;
								UltraGridSummaryRow summaryRow = row.ChildBands[0].Rows.GetRowAtVisibleIndex(visibleIndex) as UltraGridSummaryRow;

								if (summaryRow == null)
									return false;

								UIElement summaryFooterElement = grid.DisplayLayout.UIElement.GetDescendant(typeof(SummaryFooterUIElement), row.ChildBands[0].Rows);

								if (summaryFooterElement == null)
									return false;

								tempElement = summaryFooterElement;
								indicatorLocation = 18;
							}

							Rectangle rect = tempElement.Rect;

							this.lastDropInfo.Position = row.Index + 1;
							this.lastDropInfo.DropIndicatorLocation = new Point(rect.Left - indicatorLocation, rect.Bottom - 1);
							this.lastDropInfo.WidthOfRow = rect.Width + indicatorLocation;
						}
						else
						{
							// An empty grid accepts a drop at position 0, with the indicator at
							// the layout's top-left.
							this.lastDropInfo.Position = 0;
							Rectangle rect = this.Grid.DisplayLayout.UIElement.Rect;
							this.lastDropInfo.DropIndicatorLocation = rect.Location;
							this.lastDropInfo.WidthOfRow = rect.Width;
						}
					}
				}

				// The locations above are in grid client coordinates, while the indicator manager
				// is positioned in screen coordinates.
				this.lastDropInfo.DropIndicatorLocation = grid.PointToScreen(this.lastDropInfo.DropIndicatorLocation);

				return true;
			}

			return false;
		}

		#endregion //DetermineDropLocation

		#region DisposeDragDropIndicatorManager

		/// <summary>
		/// Hides the indicator before disposing it; clearing the field also makes IsDragging false.
		/// </summary>
		private void DisposeDragDropIndicatorManager()
		{
			if (this.dragDropIndicatorManager != null)
			{
				this.dragDropIndicatorManager.HideDragIndicator();
				this.dragDropIndicatorManager.Dispose();
				this.dragDropIndicatorManager = null;
			}
		}

		#endregion //DisposeDragDropIndicatorManager

		#region DisposeDragPreviewImage

		private void DisposeDragPreviewImage()
		{
			if (dragPreviewBitmap != null)
				dragPreviewBitmap.Dispose();
		}

		#endregion //DisposeDragPreviewImage

		#region DragEnd

		/// <summary>
		/// Tears down drag state in order: scroll timer, message filter, indicators, then preview.
		/// Unless cancelled, it applies lastDropInfo when its position is 0 or more and a row is
		/// active. Because IsDragging turns false once the indicator manager is gone, a second call
		/// returns immediately.
		/// </summary>
		internal void DragEnd(bool cancelled)
		{
			if (!this.IsDragging)
				return;

			this.StopScrollTimer();

			this.UnhookMessageFilter();

			this.DisposeDragDropIndicatorManager();

			this.DisposeDragPreviewImage();

			UltraGridRow activeRow = this.ActiveRow;

			if (!cancelled && this.lastDropInfo != null && this.lastDropInfo.Position >= 0 && activeRow != null)
			{
				if (this.lastDropInfo.AddAsFirstChild)
				{
					this.AddAsFirstChildHelper(activeRow, this.lastDropInfo.ParentCollection, this.lastDropInfo.Position);
				}
				else
				{
					// Within the same list, a later target shifts down by one because the row is
					// removed before insertion. Example: a row at 1 dropped at position 4 is
					// inserted at 3, between the rows that were at 3 and 4.
					if (activeRow.ParentCollection == this.lastDropInfo.ParentCollection && activeRow.Index < this.lastDropInfo.Position)
						this.lastDropInfo.Position--;

					this.PerformMoveHelper(activeRow, this.lastDropInfo.ParentCollection, lastDropInfo.Position);
				}
			}

			this.lastDragIndicatorLocation = Point.Empty;
			this.ControlBeingDragged = null;

			// dirty the row so that the symbols are updated
			UIElement activeRowElement = activeRow == null ? null : activeRow.GetUIElement();
			if (activeRowElement != null)
				activeRowElement.DirtyChildElements();

			if (this.lastDropInfo != null)
			{
				// Drops the collection reference before discarding the object, so no grid rows
				// stay referenced after the drag.
				this.lastDropInfo.ParentCollection = null;
				this.lastDropInfo = null;
			}
		}

		#endregion //DragEnd

		#region DragMove
		
		/// <summary>
		/// Keeps the drag image at the offset from the pointer recorded in DragStart, refreshes the
		/// drop indicator, and returns whether a drop indicator is showing. An unchanged position
		/// with a visible drag image returns true without recomputing the drop target.
		/// </summary>
		internal bool DragMove(Point mouseLocation)
		{
			if (!this.IsDragging)
				return false;

			Point dragLocation = new Point(mouseLocation.X - this.dragStartOffset.X, mouseLocation.Y - this.dragStartOffset.Y);

			if (dragLocation == this.lastDragIndicatorLocation && this.dragDropIndicatorManager.IsDragIndicatorVisible)
				return true;

			this.ShowDropIndicator(mouseLocation);
			this.lastDragIndicatorLocation = dragLocation;

			// show the drag indicator
			this.dragDropIndicatorManager.ShowDragIndicator(dragLocation);

			return this.dragDropIndicatorManager.IsDropIndicatorVisible;
		}

		#endregion //DragMove

		#region DragStart

		/// <summary>
		/// Does nothing without an active row that has a UI element. Otherwise it builds the
		/// indicator manager and preview bitmap, records the pointer's offset within the row, marks
		/// the control as dragged, hooks the message filter and shows the first drop indicator. The
		/// DoDragDrop call at the end does not return until the drag operation finishes.
		/// </summary>
		internal void DragStart(ConditionRowControl rowControl)
		{
			this.ToolTipManager.HideToolTip();

			UIElement dragSourceElement = this.ActiveRow == null ? null
				: this.ActiveRow.GetUIElement();

			if (dragSourceElement == null)
				return;

			dragDropIndicatorManager = new DragDropIndicatorManager(
				Point.Empty,
				null,
				System.Windows.Forms.Orientation.Horizontal,
				null,
				1);
			dragDropIndicatorManager.HideDropIndicator();

			Bitmap bmp = this.CreateDragPreviewImage(rowControl);
			dragDropIndicatorManager.InitializeDragIndicator(bmp);

			Point sourceRowScreenLocation = dragSourceElement.Control.PointToScreen(dragSourceElement.Rect.Location);
			// Example: a row at screen (100, 200) with the pointer at (130, 210) gives an offset
			// of (30, 10), so DragMove draws the image at the pointer minus (30, 10).
			dragStartOffset = new Point(Control.MousePosition.X - sourceRowScreenLocation.X,
				Control.MousePosition.Y - sourceRowScreenLocation.Y);

			// initialize the visibility of the drag drop indicator manager
			dragDropIndicatorManager.ShowDropIndicator(new Rectangle(-10000, -10000, 1, 1), IndicatorAlignment.Bottom);
			dragDropIndicatorManager.HideDropIndicator();

			this.ControlBeingDragged = rowControl;

			this.HookMessageFilter();				

			this.ShowDropIndicator(Control.MousePosition);

			// The dragged control is the drag data, and both Move and Scroll effects are offered.
			this.Grid.DoDragDrop(this.ControlBeingDragged, DragDropEffects.Move | DragDropEffects.Scroll);
		} 

		#endregion //DragStart

		#region HookMessageFilter

		/// <summary>
		/// Registers as an application message filter at most once. If a SecurityException is
		/// thrown, the flag stays false and Escape will not be intercepted during that drag.
		/// </summary>
		private void HookMessageFilter()
		{
			if (this.messageFilterAdded)
				return;

			try
			{
				// Call these methods via the utilities class so we can assert permission when possible.
				SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
				// The unmanaged-code permission is asserted only when Utilities reports that
				// asserting is possible.
				if (Utilities.CanAssert)
					sp.Assert();

				Utilities.AddMessageFilter(this);
				this.messageFilterAdded = true;
			}
			catch (SecurityException)
			{
			}
		}

		#endregion //HookMessageFilter

		#region IsPointWithinTopOfRect

		/// <summary>
		/// True when the point's Y lies in the upper half of the rectangle, bounds inclusive, after
		/// converting the rectangle from grid client to screen coordinates. Example: a rectangle at
		/// screen Y 100 with height 20 accepts Y 100 through 110.
		/// </summary>
		private bool IsPointWithinTopOfRect(Point screenCoord, Rectangle elementRect)
		{
			Rectangle elementRectScreen = this.Grid.RectangleToScreen(elementRect);
			return screenCoord.Y >= elementRectScreen.Y &&
				screenCoord.Y <= elementRectScreen.Y + elementRectScreen.Height / 2;
		}

		#endregion //IsPointWithinTopOfRect

		#region OnScrollTimerTick

		/// <summary>
		/// Each tick scrolls one line toward the side the pointer has left. The timer stops as soon
		/// as the drag ends, the pointer is back within the grid's vertical span, or the grid
		/// cannot scroll further that way.
		/// </summary>
		private void OnScrollTimerTick(object sender, EventArgs e)
		{
			if (!this.IsDragging)
			{
				this.StopScrollTimer();
				return;
			}

			Point controlPositionScreen = Control.MousePosition;
			UltraGrid grid = this.Grid;
			Rectangle gridRectScreen = grid.Parent.RectangleToScreen(grid.Bounds);

			if (controlPositionScreen.Y >= gridRectScreen.Top && controlPositionScreen.Y <= gridRectScreen.Bottom)
			{
				this.StopScrollTimer();
				return;
			}

			bool up = controlPositionScreen.Y < gridRectScreen.Top;

			if (this.CanScrollGrid(up))
			{
				grid.ActiveRowScrollRegion.Scroll(up ? RowScrollAction.LineUp : RowScrollAction.LineDown);
			}
			else
			{
				this.StopScrollTimer();
			}
		}

		#endregion //OnScrollTimerTick

		#region ShowDropIndicator

		/// <summary>
		/// Redraws the indicator as a line one pixel high only when its location or width changed
		/// or it is hidden; hides it when there is no valid drop target.
		/// </summary>
		private void ShowDropIndicator(Point mouseLocation)
		{
			if (this.DetermineDropLocation(mouseLocation))
			{
				Rectangle dropIndicatorRect = this.dragDropIndicatorManager.DropIndicatorRectangle;

				if (this.lastDropInfo.DropIndicatorLocation != dropIndicatorRect.Location || this.lastDropInfo.WidthOfRow != dropIndicatorRect.Width || this.dragDropIndicatorManager.IsDropIndicatorVisible == false)
				{
					Rectangle rc = new Rectangle(this.lastDropInfo.DropIndicatorLocation, new Size(this.lastDropInfo.WidthOfRow, 1));
					this.dragDropIndicatorManager.ShowDropIndicator(rc, IndicatorAlignment.Bottom, Orientation.Horizontal);
				}
			}
			else
			{
				this.dragDropIndicatorManager.HideDropIndicator();
			}
		}

		#endregion //ShowDropIndicator

		#region StartScrollTimer

		/// <summary>
		/// Creates and starts the timer once at a 100 ms interval; calls made while it already
		/// exists do nothing.
		/// </summary>
		private void StartScrollTimer()
		{
			if (this.scrollTimer == null)
			{
				this.scrollTimer = Utilities.CreateTimer();
				this.scrollTimer.Tick += new EventHandler(this.OnScrollTimerTick);
				this.scrollTimer.Interval = 100;
				this.scrollTimer.Enabled = true;
			}
		}

		#endregion //StartScrollTimer

		#region StopScrollTimer

		/// <summary>
		/// Clears the field before unhooking and disposing, so a later StartScrollTimer creates a
		/// fresh timer.
		/// </summary>
		private void StopScrollTimer()
		{
			if (this.scrollTimer != null)
			{
				Timer timer = this.scrollTimer;
				this.scrollTimer = null;

				timer.Tick -= this.OnScrollTimerTick;
				timer.Enabled = false;
				timer.Dispose();
			}
		}

		#endregion //StopScrollTimer

		#region UnhookMessageFilter

		/// <summary>
		/// Mirrors HookMessageFilter: it removes the filter only if it was added and clears the
		/// flag on success.
		/// </summary>
		private void UnhookMessageFilter()
		{
			if (!this.messageFilterAdded)
				return;			

			try
			{
				// Call these methods via the utilities class so we can assert permission when possible.
				SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
				if (Utilities.CanAssert)
					sp.Assert();

				Utilities.RemoveMessageFilter(this);
				this.messageFilterAdded = false;
			}
			catch (SecurityException)
			{
			}
		}

		#endregion //UnhookMessageFilter

		#region IMessageFilter Members

		/// <summary>
		/// While dragging, every keyboard message in the range is consumed by returning true, so
		/// the dialog's controls see no keystrokes. A key-down of Escape also cancels the drag
		/// through DragEnd(true). Outside a drag, and for other messages, it returns false so they
		/// pass through.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			if (!this.IsDragging)
				return false;

			if (m.Msg >= WmKeyFirst && m.Msg <= ConditionManager.WmKeyLast)
			{
				switch (m.Msg)
				{
					case WmKeyDown:
						{
							if (m.WParam.ToInt64() == ConditionManager.VkEscape)
							{
								this.DragEnd(true);
							}
						}
						break;
				}

				return true;
			}

			return false;
		}

		#endregion


		#region DropInfo class

		/// <summary>
		/// Mutable drop target shared by DetermineDropLocation, ShowDropIndicator and DragEnd.
		/// Position is an insert index in ParentCollection, or -1 for no drop; with AddAsFirstChild
		/// it is instead the index of the group row that receives the item. DropIndicatorLocation
		/// is in screen coordinates once DetermineDropLocation returns true.
		/// </summary>
		internal class DropInfo
		{
			internal Point DropIndicatorLocation;
			internal RowsCollection ParentCollection;
			internal int Position;
			internal int WidthOfRow;

			internal bool AddAsFirstChild;
		}

		#endregion //DropInfo class

		#endregion //Drag and Drop Related Code

		#endregion //Private

		#endregion //Methods
	}
}
