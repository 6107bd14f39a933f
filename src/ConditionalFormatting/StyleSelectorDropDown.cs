/*
 * A drop-down panel for picking a conditional-formatting style in one of three ways: a palette
 * entry from lvDefaultPalette, a recent appearance from the lblRecent labels, or a custom
 * appearance built in CustomStyleDialog. Every choice goes through SetSelectedStyle, which stores
 * a DefaultStyle value, an AppearanceBase or null in selectedStyle. It then updates the preview
 * label, records the choice with StyleAppearancesManager, switches between the "Default" and
 * "CustomStyle" tabs, raises SelectedStyleChanged and closes the owning
 * StyleSelectorDropDownButton. OnLoad builds the palette, and each time the panel becomes visible
 * it refreshes the recent labels and syncs with the owner's current style. Two flags stop
 * selection events and nested SetSelectedStyle calls from re-entering each other. The manager and
 * Owner must both be set before the control loads or is shown, because both are dereferenced
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using System.Drawing;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	[ToolboxItem(false)]
	internal class StyleSelectorDropDown : UserControl
	{
		#region Private Members

		/// <summary>
		/// Holds a boxed DefaultStyle for palette styles, an AppearanceBase for custom styles, or
		/// null for none; the code tells these cases apart with `is` tests.
		/// </summary>
		private object						selectedStyle = null;
		private StyleAppearancesManager		styleAppearancesManager = null;
		private StyleSelectorDropDownButton	owner = null;
		/// <summary>
		/// While true, SetSelectedStyle returns at once. It is set inside SetSelectedStyle itself
		/// and during PopulateRecentAppearances, and restored to its saved value afterwards.
		/// </summary>
		private bool						suspendSelectedStyle = false;
		/// <summary>
		/// While true, lv_ItemSelectionChanged ignores the event, so palette selections made in
		/// code neither change SelectedStyle nor close the owner.
		/// </summary>
		private bool						suspendListViewItemSelectedProcessing = false;
		/// <summary>
		/// The localized sample text shown inside every palette item and recent label; it stays
		/// null until InitializeUI runs during OnLoad.
		/// </summary>
		private string						ResolvedPreviewText = null;
		/// <summary>
		/// Filled lazily by RecentStyleLabels, and then reused for the life of the control.
		/// </summary>
		private List<UltraLabel>			recentStyleLabels = null;
		#endregion // Private Members

		#region Constructor
		
		public StyleSelectorDropDown()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Scale the palette items by the current scaling factor.
			//
			Size listViewIconSize = this.lvDefaultPalette.ViewSettingsIcons.ItemSize;
			// Casting to int truncates. At a factor of 1.5, the designer ItemSize of 14x13 becomes
			// 21x19, and the Spacing of 4x4 becomes 6x6.
			float scalingFactor = DrawUtility.ScalingFactor;
			this.lvDefaultPalette.ViewSettingsIcons.ItemSize = new Size((int)(listViewIconSize.Width * scalingFactor), (int)(listViewIconSize.Height * scalingFactor));

			Size listViewIconSpacingSize = this.lvDefaultPalette.ViewSettingsIcons.Spacing;
			this.lvDefaultPalette.ViewSettingsIcons.Spacing = new Size((int)(listViewIconSpacingSize.Width * scalingFactor), (int)(listViewIconSpacingSize.Height * scalingFactor));
		}
		
		/// <summary>
		/// Chaining to the parameterless constructor runs InitializeComponent and the palette
		/// scaling before the manager is stored.
		/// </summary>
		public StyleSelectorDropDown(StyleAppearancesManager appearancesManager) : this()
		{
			this.styleAppearancesManager = appearancesManager;
		}
		#endregion // Constructor

		#region Base Class Overrides

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// The references are cleared only when components exists, but base.Dispose runs in
			// every case.
			if( disposing && components != null )
			{
				this.owner = null;
				this.styleAppearancesManager = null;
				this.selectedStyle = null;

				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion // Dispose

		#region OnLoad
		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Load"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnLoad( EventArgs e )
		{
			// InitializeUI has to run before PopulateDefaultListView, because each palette item's
			// Value is set to ResolvedPreviewText.
			base.OnLoad( e );

			this.InitializeUI();

			StyleSelectorUIFilter styleSelectorFilter = new StyleSelectorUIFilter();
			// One StyleSelectorUIFilter instance serves as both the draw filter and the creation
			// filter of the palette.
			this.lvDefaultPalette.DrawFilter = styleSelectorFilter;
			this.lvDefaultPalette.CreationFilter = styleSelectorFilter;

			this.PopulateDefaultListView();

			// Key mappings are adjusted only after the palette items exist.
			this.ModifyKeyActionMappings(this.lvDefaultPalette);
		}
		#endregion // OnLoad

		#region OnVisibleChanged
		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.VisibleChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );

			if( this.Visible )
			{
				// The recent labels are rebuilt on every show, because the manager's recent list
				// can change while the panel is hidden.
				this.PopulateRecentAppearances();

				// Have to set SelectedStyle property after populating listview 
				// because both the appearance palette and recent items have to 
				// be checked for matching appearance.
				//
				if( this.Owner.HasSelectedStyle )
				{
					// This initial value only satisfies definite assignment, since IsDefaultStyle
					// overwrites it through its out parameter.
					DefaultStyle defaultStyle = DefaultStyle.Style01;

					if( this.styleAppearancesManager.IsDefaultStyle(this.Owner.SelectedStyle, out defaultStyle) )
					{
						this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs["Default"];

						foreach( UltraListViewItem item in this.lvDefaultPalette.Items )
						{
							// The cast relies on PopulateDefaultListView having stored a
							// DefaultStyle in every item's Tag.
							DefaultStyle ds = (DefaultStyle)item.Tag;
							if( ds == defaultStyle )
							{
								// Activate current selected DefaultStyle in palette
								//
								item.Activate();

								// Flag is used to prevent processing of ItemSelectionChanged because
								// that will call popup close on owner and also because selection code make call to Owner.SelectedStyle
								// before it is actually set, causing error.
								//
								try
								{
									this.suspendListViewItemSelectedProcessing = true;
									// Adding the item under the flag marks it as selected without
									// going through lv_ItemSelectionChanged.
									this.lvDefaultPalette.SelectedItems.Add(item);
								}
								finally
								{
									this.suspendListViewItemSelectedProcessing = false;
								}
								
								// Have to set this here because Owner.SelectedStyle is an Appearance, we need 
								// to preserve the DefaultStyle type in this.selectedStyle.
								//
								this.SelectedStyle = defaultStyle;
								break;
							}
						}
					}
					else
					{
						// The StyleSelectorUIFilter needs to know if the style is custom or not to draw it properly. 
						// It cannot rely on the owner's SelectedStyle because that could still be null since the dialog 
						// already has to be visible for that to be set.
						//
						this.SelectedStyle = this.Owner.SelectedStyle;

						// The preview gets a clone instead of the owner's own appearance object.
						this.lblPreview.Appearance = this.Owner.SelectedStyle.Clone() as AppearanceBase;
						this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs["CustomStyle"];
					}
				}
			}
		}
		#endregion // OnVisibleChanged

		#region ProcessCmdKey
		/// <summary>
		/// Processes a command key.
		/// </summary>
		/// <param name="msg">A <see cref="T:System.Windows.Forms.Message"/>, passed by reference, that represents the window message to process.</param>
		/// <param name="keyData">Value of type <see cref="T:System.Windows.Forms.Keys"/>, that represents the key to process.</param>
		/// <returns>
		/// true if the character message has been processed; otherwise, false.
		/// </returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape is consumed and closes the owner; every other key goes to the base handling.
			if( keyData == Keys.Escape )
			{
				// The dialog needs to be closed if the Escape key is used within it.
				//
				this.owner.CloseUp();

				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion // ProcessCmdKey

		#endregion // Base Class Overrides

		#region Internal Wrappers

		#region Owner
		/// <summary>
		/// The hosting button. It is used for CloseUp, for reading the current style, and as the
		/// starting point of the parent walk in ShowCustomStyleDialog.
		/// </summary>
		internal StyleSelectorDropDownButton Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}
		#endregion // Owner
		
		#region SelectedStyle
		/// <summary>
		/// Assigning through this property always asks SetSelectedStyle both to close the owner and
		/// to add the style to the recent list.
		/// </summary>
		internal object SelectedStyle
		{
			get { return this.selectedStyle; }
			set { this.SetSelectedStyle(value, true, true); }
		}
		#endregion // SelectedStyle

		#endregion // Internal Wrappers

		#region Implementation Properties

		#region RecentStyleLabels

		// Cache off the recent style labels instead of finding them each time.
		private List<UltraLabel> RecentStyleLabels
		{
			// Index i of this list is matched to RecentStyle entry i in PopulateRecentAppearances.
			// Because GetAll walks depth-first in Controls order, the flow panel puts lblRecent1
			// through lblRecent6 in that order.
			get
			{
				if (this.recentStyleLabels == null)
				{
					this.recentStyleLabels = 
						(from UltraLabel label in this.GetAll(this) where label.Name.Contains("lblRecent") select label).ToList();
				}

				return this.recentStyleLabels;
			}
		}
		#endregion // RecentStyleLabels
	
		#endregion // Implementation Properties

		#region Implementation Methods

		#region GetAll
		/// <summary>
		/// Collects labels depth-first, parent before children. It uses an exact type comparison,
		/// so subclasses of UltraLabel are not included.
		/// </summary>
		private List<UltraLabel> GetAll( Control control )
		{
			List<UltraLabel> list = new List<UltraLabel>();

			if (control.GetType() == typeof(UltraLabel))
				list.Add(control as UltraLabel );

			foreach ( Control subControl in control.Controls)
				list.AddRange(this.GetAll( subControl ));

			return list;
		}
		#endregion // GetAll

		#region InitializeUI
		internal void InitializeUI()
		{
			// This is stored before the lists are populated, because both the palette and the
			// recent labels read it.
			this.ResolvedPreviewText = SR.GetString("ConditionalFormatting_StyleSelector_PreviewText");

			this.btnCustom.Text = SR.GetString("ConditionalFormatting_StyleSelector_CustomStyleButtonText");
			this.llEdit.Text = SR.GetString("ConditionalFormatting_StyleSelector_EditLinkLabelText");
			this.llRemove.Text = SR.GetString("ConditionalFormatting_StyleSelector_RemoveLinkLabelText");
			this.lblPreview.Text = this.ResolvedPreviewText;
		}
		#endregion // InitializeUI

		#region ModifyKeyActionMappings
		private void ModifyKeyActionMappings( UltraListView listView )
		{
			// The loop walks backwards, so that Remove(index) only shifts entries that have
			// already been visited.
			for( int index = listView.KeyActionMappings.Count - 1; index >= 0; index-- )
			{
				UltraListViewKeyActionMapping mapping = listView.KeyActionMappings[index];

				// Remove all mappings for the Return key
				//
				if( mapping.KeyCode == Keys.Return  )
				{
					// Return mappings are removed here; the Add calls below register the
					// replacement Return handling.
					listView.KeyActionMappings.Remove(index);
				}
					// Remove all "activate next/active item" mappings
					// because we want to have control over what key actions
					// occur for given keys.
					//
				else
				{
					// Each "activate" or "select" navigation action is turned into the matching
					// ExtendSelection action. For example, ActivateNextItem becomes
					// ExtendSelectionDown. Actions that match no case are left unchanged.
					switch ( mapping.ActionCode )
					{
						case UltraListViewAction.ActivateNextItem:
						case UltraListViewAction.SelectNextItem:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionDown;
							break;
						}


						case UltraListViewAction.ActivateNextColumn:
						case UltraListViewAction.SelectNextColumn:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionRight;
							break;
						}

						case UltraListViewAction.ActivatePrevItem:
						case UltraListViewAction.SelectPrevItem:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionUp;
							break;
						}

						case UltraListViewAction.ActivatePrevColumn:
						case UltraListViewAction.SelectPrevColumn:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionLeft;
							break;
						}


						case UltraListViewAction.SelectLastItem:
						case UltraListViewAction.ActivateLastItem:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionEnd;
							break;
						}

						case UltraListViewAction.SelectFirstItem:
						case UltraListViewAction.ActivateFirstItem:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionHome;
							break;
						}

							
						case UltraListViewAction.ActivatePrevPage:
						case UltraListViewAction.SelectPrevPage:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionPageUp;
							break;
						}

						case UltraListViewAction.ActivateNextPage:
						case UltraListViewAction.SelectNextPage:
						{
							mapping.ActionCode = UltraListViewAction.ExtendSelectionPageDown;
							break;
						}
					}

					// Re-map Return key so it causes a proper selection operation
					//
					listView.KeyActionMappings.Add(new UltraListViewKeyActionMapping( Keys.Return, UltraListViewAction.ActivateSelectedItem, UltraListViewStates.InEditMode | UltraListViewStates.MouseOverItem,
						UltraListViewStates.ActiveItem | UltraListViewStates.Selecting, SpecialKeys.All, 0 ));

					// Re-map Ctrl+Return so it causes a proper selection operation
					//
					listView.KeyActionMappings.Add(new UltraListViewKeyActionMapping( Keys.Return, UltraListViewAction.ActivateHoveredItem, UltraListViewStates.InEditMode | UltraListViewStates.MouseOverItem,
						UltraListViewStates.ActiveItem | UltraListViewStates.Selecting, SpecialKeys.AltShift, SpecialKeys.Ctrl ));
				}
			}		
		}
		#endregion // ModifyKeyActionMappings

		#region PopulateDefaultListView
		/// <summary>
		/// Clearing removes the designer's 24 placeholder items. One item is then added for each
		/// DefaultStyle value, in enum order.
		/// </summary>
		private void PopulateDefaultListView()
		{
			this.lvDefaultPalette.Items.Clear();

			foreach( DefaultStyle value in Enum.GetValues(typeof(DefaultStyle)) )
			{
				AppearanceBase appearance = this.styleAppearancesManager.GetDefaultAppearance(value);

				// The item is created with the appearance as its value, but the next line replaces
				// that value with the preview text.
				UltraListViewItem newItem = new UltraListViewItem(appearance, (UltraListViewSubItem[])null);

				newItem.Value = this.ResolvedPreviewText;
				newItem.Appearance = appearance;
				// The selected appearance matches the normal one, so selecting an item does not
				// change its colors.
				newItem.SelectedAppearance = appearance;
				// The Tag is how OnVisibleChanged, RemoveCustomStyle and lv_ItemSelectionChanged
				// map an item back to its DefaultStyle.
				newItem.Tag = value;

				this.lvDefaultPalette.Items.Add(newItem);
			}
		}
		#endregion // PopulateDefaultListView

		#region PopulateRecentAppearances
		private void PopulateRecentAppearances()
		{
			bool originalSuspendSelectedStyle = this.suspendSelectedStyle;
			// Setting label properties must not trigger SelectedStyle changes, so the flag is
			// raised and then restored in the finally block.
			this.suspendSelectedStyle = true;

			try
			{
				int index = 0;

				// The recent slots are read in RecentStyle enum order. Filling stops at the first
				// slot whose appearance has no render properties set.
				foreach( RecentStyle recentStyle in Enum.GetValues(typeof(RecentStyle)) )
				{
					AppearanceBase appearance = this.styleAppearancesManager.GetRecentAppearance(recentStyle);

					// Stop placing appearances once we get to unused recent style
					//
					if( !appearance.HavePropertiesBeenSet(AppearancePropFlags.AllRender) )
						break;
					
					// Recent styles beyond the number of labels are not shown.
					if( index < this.RecentStyleLabels.Count )
					{
						UltraLabel label = this.RecentStyleLabels[index];
						index++;

						label.Text = this.ResolvedPreviewText;
						label.Enabled = true;
						label.Appearance = appearance;
						label.HotTrackAppearance = appearance;
						label.Tag = recentStyle;
					}
				}

				// Adjust up dialog where remaining unused recent labels have no color and are disabled
				//
				int numberOfUsedRecents = index;

				// The group caption is reloaded from resources on every refresh.
				this.gbRecent.Text = SR.GetString("ConditionalFormatting_StyleSelector_RecentGroupBoxText");

				if( numberOfUsedRecents > 0 )
				{
					this.gbRecent.Visible = true;

					// This blanks the slots from the first unused one up to NUMBEROFRECENTSTYLES,
					// capped at the label count. For example, with three recents, labels 3 onward
					// are disabled and cleared.
					for( int i = numberOfUsedRecents; i < this.styleAppearancesManager.NUMBEROFRECENTSTYLES; i++ )
					{
						if (i >= this.RecentStyleLabels.Count)
							break;

						UltraLabel label = this.RecentStyleLabels[i];
						label.Enabled = false;
						// A new, empty Appearance with a transparent border makes an unused slot
						// look blank.
						label.Appearance = new Appearance();
						label.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
					}
				}
				else
				{
					this.gbRecent.Visible = false;
				}

				// Showing or hiding the group box changes the height needed by the tab control.
				this.ResizeTabControl();
			}
			finally
			{
				this.suspendSelectedStyle = originalSuspendSelectedStyle;
			}
		}
		#endregion // PopulateRecentAppearances

		#region RemoveCustomStyle
		/// <summary>
		/// Does nothing unless the current style is custom. Otherwise it switches to the manager's
		/// next default style and selects that style's palette item.
		/// </summary>
		private void RemoveCustomStyle()
		{
			if( this.selectedStyle is AppearanceBase )
			{
				// Update custom style appearance and activate default palette item that it is now using
				//
				DefaultStyle newDefaultValue;
				// IsDefaultStyle is used here only to turn the returned appearance back into its
				// DefaultStyle value.
				AppearanceBase nextDefaultAppearance = this.styleAppearancesManager.GetNextDefaultStyle();
				this.styleAppearancesManager.IsDefaultStyle(nextDefaultAppearance, out newDefaultValue);
				// Passing false for closeupOwner keeps the drop-down open after Remove.
				this.SetSelectedStyle(newDefaultValue, false, true);

				foreach( UltraListViewItem item in this.lvDefaultPalette.Items )
				{
					DefaultStyle currentDefaultValue = (DefaultStyle)item.Tag;
					if( currentDefaultValue == newDefaultValue )
					{
						item.Activate();

						// Flag is used to prevent processing of ItemSelectionChanged because
						// that will call popup close on owner and also because selection code make call to Owner.SelectedStyle
						// before it is actually set, causing error.
						//
						try
						{
							this.suspendListViewItemSelectedProcessing = true;
							// The flag keeps this selection from re-entering SelectedStyle and
							// closing the owner.
							this.lvDefaultPalette.SelectedItems.Add(item);
						}
						finally
						{
							this.suspendListViewItemSelectedProcessing = false;
						}

						break;
					}
				}
				
				// Clears last recent appearance because now it is being used
				//
				PopulateRecentAppearances();
			}
		}
		#endregion // RemoveCustomStyle

		#region ResetPreview
		/// <summary>
		/// Called when the selection is a default style or null, so that the preview shows the
		/// plain Window background, as in the designer.
		/// </summary>
		private void ResetPreview()
		{
			UltraLabel label = this.lblPreview;

			label.ResetAppearance();

			// Use Window color for backcolor instead
			//
			label.Appearance.BackColor = System.Drawing.SystemColors.Window;
		}
		#endregion // ResetPreview

		#region ResizeTabControl
		/// <summary>
		/// Height = palette bottom + 10 + group height (when visible) + preview height. With
		/// designer sizes: 89 + 10 + 74 + 21 = 194, or 120 when the group is hidden. The resulting
		/// SizeChanged event resizes the drop-down.
		/// </summary>
		private void ResizeTabControl()
		{
			UltraGroupBox grp = this.gbRecent;

			int size = 10; // min 10 padding for dialog

			if (grp.Visible)
				size += grp.Height;

			this.ultraTabControl1.Height = this.lvDefaultPalette.Bounds.Bottom + size + this.lblPreview.Height;		
		}
		#endregion // ResizeTabControl

		#region SetSelectedStyle
		/// <summary>
		/// Every style change funnels through here. closeupOwner controls whether the open
		/// drop-down is closed, and addToRecent controls whether the style is recorded with the
		/// manager.
		/// </summary>
		private void SetSelectedStyle( object styleValue, bool closeupOwner, bool addToRecent)
		{
			// If programmatically setting SelectedStyle from within another SelectedStyle,
			// discard changed value because callers know what they are doing.
			//
			if (this.suspendSelectedStyle) return;
			
			bool originalSuspendSelectedStyle = this.suspendSelectedStyle;
			this.suspendSelectedStyle = true;

			try
			{
				// object.Equals compares boxed DefaultStyle values by value, so choosing the
				// current palette style again skips the updates. The close-up check below still
				// runs.
				if( !object.Equals( this.selectedStyle, styleValue ) )
				{
					this.selectedStyle = styleValue;

					string switchTab = "Default";

					if( this.selectedStyle is AppearanceBase )
					{
						// The same clone is given to the preview label and, when addToRecent is
						// true, to the recent list.
						AppearanceBase newAppearance = (this.selectedStyle as AppearanceBase).Clone() as AppearanceBase;
						this.lblPreview.Appearance = newAppearance;

						if (addToRecent)
							this.styleAppearancesManager.AddRecentAppearance(newAppearance);

						// A custom style matches no palette item, so the palette selection is
						// cleared.
						this.lvDefaultPalette.SelectedItems.Clear();
						
						switchTab = "CustomStyle";
					}
					else
					{
						// Setting default style to something like NONE needs to clear selection
						//
						if (this.selectedStyle == null)
						{
							this.lvDefaultPalette.SelectedItems.Clear();
						}

						if (addToRecent && this.selectedStyle is DefaultStyle)
						{
							// The recent list stores appearances, so a default style is first
							// resolved to its appearance.
							AppearanceBase appearance = this.styleAppearancesManager.GetDefaultAppearance((DefaultStyle)this.selectedStyle);
							this.styleAppearancesManager.AddRecentAppearance(appearance);
						}

						this.ResetPreview();
					}

					// The keys "Default" and "CustomStyle" are the tab keys assigned in
					// InitializeComponent.
					this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[switchTab];

					// The event fires only when the value actually changed.
					this.OnSelectedStyleChanged();
				}

				// Close up even if style value hasn't changed if it hasn't been closed up yet
				//
				if( closeupOwner && this.selectedStyle != null && this.owner != null  )
				{
					// A null style never closes the owner.
					if( this.owner.IsDroppedDown )
						this.owner.CloseUp();
				}
			}
			finally
			{
				this.suspendSelectedStyle = originalSuspendSelectedStyle;
			}
		}
		#endregion // SetSelectedStyle

		#region ShowCustomStyleDialog
		/// <summary>
		/// Opens CustomStyleDialog with the current style, then turns the result back into a
		/// DefaultStyle, an AppearanceBase or null.
		/// </summary>
		private void ShowCustomStyleDialog()
		{
			string formulaText = string.Empty;
			string conditionTypeText = string.Empty;

			// To allow column choices, search back up control hierarchy for the style selector owner and get its string representation
			//
			if (this.owner != null)
			{
				// The walk starts at the owner's parent and stops at the first IStyleSelectorOwner
				// it finds. If there is no owner or no match, both strings stay empty.
				for ( Control parent = owner.Parent; parent != null; parent = parent.Parent)
				{
					IStyleSelectorOwner dialog = parent as IStyleSelectorOwner;
					if ( dialog != null)
					{
						formulaText = dialog.GetStringRepresentation();
						conditionTypeText = dialog.GetConditionType();
						break;
					}
				}
			}
			
			using( CustomStyleDialog dialog = new CustomStyleDialog(this.styleAppearancesManager, formulaText, conditionTypeText) )
			{
				DefaultStyle defaultStyle;
				
				AppearanceBase currentAppearance = null;
				
				// Assign dialog's appearance
				//
				if( this.selectedStyle is DefaultStyle )
				{
					// A default style is resolved to its appearance so that the dialog can edit
					// it.
					currentAppearance = this.styleAppearancesManager.GetDefaultAppearance((DefaultStyle)this.selectedStyle);
				}
				else
				{
					currentAppearance = this.selectedStyle as AppearanceBase;
				}

				if( currentAppearance != null )
				{
					// Safe to clone because if nothing changes, no problem
					//
					dialog.CustomStyle = currentAppearance.Clone() as AppearanceBase;
				}
				
				// If a changed was made, check if changed value is default or custom
				//
				if( dialog.ShowDialog() == DialogResult.OK )
				{
					// A dialog result with no render properties set means "no style", and it is
					// stored as null.
					if( dialog.CustomStyle.HavePropertiesBeenSet(AppearancePropFlags.AllRender) )
					{
						// Check if custom style is one of defaults
						//
						AppearanceBase changedAppearance = dialog.CustomStyle;

						// If the edited appearance equals a palette style, it is stored as that
						// DefaultStyle, so the palette path is used for it.
						if (this.styleAppearancesManager.IsDefaultStyle(changedAppearance, out defaultStyle))
						{
							this.SelectedStyle = defaultStyle;
						}
						else
						{
							this.SelectedStyle = changedAppearance;
						}
					}
					else
					{
						// The value null does not close the drop-down in SetSelectedStyle.
						SelectedStyle = null;
					}
				}
				
				// Runs whether the dialog was confirmed or cancelled, so any recent list changes
				// show up.
				this.PopulateRecentAppearances();
			}
		}
		#endregion // ShowCustomStyleDialog

		#endregion // Implementation Methods

		#region Event Handlers

		#region btnCustom_Click
		private void btnCustom_Click( object sender, System.EventArgs e )
		{
			// Opens the same dialog as the Edit link.
			this.ShowCustomStyleDialog();
		}
		#endregion // btnCustom_Click

		#region llEdit_Click
		private void llEdit_Click(object sender, EventArgs e)
		{
			this.ShowCustomStyleDialog();
		}
		#endregion // llEdit_Click

		#region llEdit_PreviewKeyDown
		private void llEdit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Space triggers the link's action from the keyboard, in addition to Click.
			if( e.KeyCode == Keys.Space )
				this.ShowCustomStyleDialog();
		}
		#endregion // llEdit_PreviewKeyDown

		#region llRemove_Click
		private void llRemove_Click(object sender, EventArgs e)
		{
			// The Remove link reverts a custom style to a palette style.
			this.RemoveCustomStyle();
		}
		#endregion // llRemove_Click

		#region llRemove_PreviewKeyDown
		private void llRemove_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Space triggers Remove from the keyboard, in the same way as for Edit.
			if( e.KeyCode == Keys.Space )
				this.RemoveCustomStyle();
		}
		#endregion // llRemove_PreviewKeyDown

		#region lv_ItemSelectionChanged
		private void lv_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			// Feature to suspend/resume event handler is used when we don't want to honor
			// what is destined to be chosen through things like keyboard navigation
			//
			if (this.suspendListViewItemSelectedProcessing)
				return;

			if (e.SelectedItems.Count > 0)
			{
				if (sender == this.lvDefaultPalette)
				{
					// Palette items carry their DefaultStyle in Tag.
					this.SelectedStyle = e.SelectedItems[0].Tag;
				}
				else
				{
					// Need to clone recent item appearance because the recent appearance list
					// needs the appearance to remain static.
					//
					this.SelectedStyle = (e.SelectedItems[0].Appearance).Clone();
				}
			}
			else
			{
				// Emptying the selection clears the style.
				this.SelectedStyle = null;
			}

			// The owner is closed after any selection change that gets past the flag.
			if (owner != null)
				this.owner.CloseUp();
		}
		#endregion // lv_ItemSelectionChanged

		#region lv_ItemSelectionChanging

		private void lv_ItemSelectionChanging(object sender, ItemSelectionChangingEventArgs e)
		{
			// Cancels selection of an item that is not active, which can happen when the item is
			// scrolled out of view, so that selection always follows activation.
			if( e.SelectedItems.Count > 0 )
			{
				// Detect if item can't be activated and prevent its selection in that case, as well.
				// This can happen if the item is not visible due to scrolling
				//
				if( !e.SelectedItems[0].IsActive )
				{
					e.Cancel = true;
				}
			}
		}
		#endregion // lv_ItemSelectionChanging

		#region ultraTabControl1_SelectedTabChanged
		private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Preview for default styles should be disabled since appearance is not valid
			//
			this.lblPreview.Enabled = e.Tab != null && e.Tab.Key != "Default";
		}
		#endregion // ultraTabControl1_SelectedTabChanged

		#region ultraTabControl1_SizeChanged
		private void ultraTabControl1_SizeChanged( object sender, System.EventArgs e )
		{
			Control parentControl = (Control)sender;

			// The drop-down keeps its originally requested screen location but takes the tab
			// control's new size.
			DropDownManager.ResetDropDownPositionAndSize(this.owner,
				new Rectangle(DropDownManager.GetOriginalRequestedScreenRect(this.owner).Location,
				parentControl.Size), Rectangle.Empty, true);
		}
		#endregion // ultraTabControl1_SizeChanged

		#region lblRecent_Click
		// UltraLabels are used for "recent" items because we can easily use the Control.Tag property
		// to hold the RecentStyle enumeration. Also, we can ue the ControlBase.Appearance
		// because we can temporarily assign it the value of the style it needs to represent.
		//
		private void lblRecent_Click( object sender, EventArgs e )
		{
			UltraLabel label = sender as UltraLabel;
			if (label == null)
				return;

			// Disabled labels are the blank, unused recent slots.
			if( !label.Enabled )
				return;

			DefaultStyle defaultStyle;
			// A recent appearance that matches a palette style is stored as that DefaultStyle.
			// Otherwise the label's own appearance object is passed on, and SetSelectedStyle
			// clones it for the preview.
			if( this.styleAppearancesManager.IsDefaultStyle(label.Appearance, out defaultStyle) )
				this.SelectedStyle = defaultStyle;
			else
				this.SelectedStyle = label.Appearance;
		}
		#endregion // lblRecent_Click
	
		#endregion // Event Handlers

		#region Events

		#region SelectedStyleChanged
		/// <summary>
		/// Raised by OnSelectedStyleChanged with EventArgs.Empty.
		/// </summary>
		internal delegate void SelectedStyleChangedEventHandler( object sender, EventArgs e );
		internal event SelectedStyleChangedEventHandler SelectedStyleChanged;

		/// <summary>
		/// Called only from SetSelectedStyle, after selectedStyle has been updated.
		/// </summary>
		private void OnSelectedStyleChanged()
		{
			if( this.SelectedStyleChanged != null )
				this.SelectedStyleChanged( this, EventArgs.Empty );
		}
		#endregion // SelectedStyleChanged

		#endregion // Events

		#region Designer Generated Code

		private IContainer components;
		private UltraButton btnCustom;
		/// <summary>
		/// Its 24 designer placeholder items are replaced by one item per DefaultStyle in
		/// PopulateDefaultListView.
		/// </summary>
		private Infragistics.Win.UltraWinListView.UltraListView lvDefaultPalette;
		/// <summary>
		/// Holds two tabs keyed "Default" and "CustomStyle". The palette, the recent group and the
		/// preview are shared controls that appear on both tabs.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel lblPreview;
		private LinkLabel llRemove;
		private LinkLabel llEdit;
		private FlowLayoutPanel flowLayoutPanel1;
		/// <summary>
		/// Hidden by PopulateRecentAppearances when no recent style is set, which shrinks the tab
		/// control.
		/// </summary>
		private UltraGroupBox gbRecent;
		private FlowLayoutPanel flowLayoutPanelRecent;
		/// <summary>
		/// The order in which the six recent labels are added to flowLayoutPanelRecent sets their
		/// index in RecentStyleLabels.
		/// </summary>
		private UltraLabel lblRecent1;
		private UltraLabel lblRecent2;
		private UltraLabel lblRecent3;
		private UltraLabel lblRecent4;
		private UltraLabel lblRecent5;
		private UltraLabel lblRecent6;

		/// <summary>
		/// Builds the initial layout. The constructor later scales the palette's ItemSize and
		/// Spacing set here, and OnLoad replaces the placeholder texts and items.
		/// </summary>
		private void InitializeComponent()
		{
			Appearance appearance1 = new Appearance();
			Appearance appearance2 = new Appearance();
			Appearance appearance3 = new Appearance();
			Appearance appearance4 = new Appearance();
			Appearance appearance5 = new Appearance();
			Appearance appearance6 = new Appearance();
			Appearance appearance12 = new Appearance();
			Appearance appearance15 = new Appearance();
			UltraListViewItem ultraListViewItem1 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem2 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem3 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem4 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem5 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem6 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem7 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem8 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem9 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem10 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem11 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem12 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem13 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem14 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem15 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem16 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem17 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem18 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem19 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem20 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem21 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem22 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem23 = new UltraListViewItem("a", null, null);
			UltraListViewItem ultraListViewItem24 = new UltraListViewItem("a", null, null);
			Appearance appearance13 = new Appearance();
			Appearance appearance14 = new Appearance();
			UltraTab ultraTab1 = new UltraTab();
			UltraTab ultraTab2 = new UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnCustom = new Infragistics.Win.Misc.UltraButton();
			this.gbRecent = new Infragistics.Win.Misc.UltraGroupBox();
			this.flowLayoutPanelRecent = new System.Windows.Forms.FlowLayoutPanel();
			this.lblRecent1 = new Infragistics.Win.Misc.UltraLabel();
			this.lblRecent2 = new Infragistics.Win.Misc.UltraLabel();
			this.lblRecent3 = new Infragistics.Win.Misc.UltraLabel();
			this.lblRecent4 = new Infragistics.Win.Misc.UltraLabel();
			this.lblRecent5 = new Infragistics.Win.Misc.UltraLabel();
			this.lblRecent6 = new Infragistics.Win.Misc.UltraLabel();
			this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
			this.lvDefaultPalette = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.llRemove = new System.Windows.Forms.LinkLabel();
			this.llEdit = new System.Windows.Forms.LinkLabel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbRecent)).BeginInit();
			this.gbRecent.SuspendLayout();
			this.flowLayoutPanelRecent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvDefaultPalette)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.btnCustom);
			this.ultraTabPageControl1.Controls.Add(this.gbRecent);
			this.ultraTabPageControl1.Controls.Add(this.lblPreview);
			this.ultraTabPageControl1.Controls.Add(this.lvDefaultPalette);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(144, 198);
			// 
			// btnCustom
			// 
			this.btnCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCustom.Location = new System.Drawing.Point(52, 169);
			this.btnCustom.Name = "btnCustom";
			this.btnCustom.Size = new System.Drawing.Size(88, 23);
			this.btnCustom.TabIndex = 4;
			this.btnCustom.Text = "Custom Style";
			this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
			// 
			// gbRecent
			// 
			this.gbRecent.ContentPadding.Left = 2;
			this.gbRecent.Controls.Add(this.flowLayoutPanelRecent);
			this.gbRecent.Location = new System.Drawing.Point(2, 90);
			this.gbRecent.Margin = new System.Windows.Forms.Padding(0);
			this.gbRecent.Name = "gbRecent";
			this.gbRecent.Size = new System.Drawing.Size(140, 74);
			this.gbRecent.TabIndex = 2;
			this.gbRecent.Text = "Recent";
			// 
			// flowLayoutPanelRecent
			// 
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent1);
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent2);
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent3);
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent4);
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent5);
			this.flowLayoutPanelRecent.Controls.Add(this.lblRecent6);
			this.flowLayoutPanelRecent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelRecent.Location = new System.Drawing.Point(5, 16);
			this.flowLayoutPanelRecent.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanelRecent.Name = "flowLayoutPanelRecent";
			this.flowLayoutPanelRecent.Size = new System.Drawing.Size(132, 55);
			this.flowLayoutPanelRecent.TabIndex = 0;
			// 
			// lblRecent1
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.TextHAlignAsString = "Center";
			appearance1.TextVAlignAsString = "Middle";
			this.lblRecent1.Appearance = appearance1;
			this.lblRecent1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent1.Location = new System.Drawing.Point(1, 4);
			this.lblRecent1.Margin = new System.Windows.Forms.Padding(1, 4, 4, 4);
			this.lblRecent1.Name = "lblRecent1";
			this.lblRecent1.Size = new System.Drawing.Size(40, 21);
			this.lblRecent1.TabIndex = 6;
			this.lblRecent1.Text = "A";
			this.lblRecent1.UseAppStyling = false;
			this.lblRecent1.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblRecent2
			// 
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.TextHAlignAsString = "Center";
			appearance2.TextVAlignAsString = "Middle";
			this.lblRecent2.Appearance = appearance2;
			this.lblRecent2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent2.Location = new System.Drawing.Point(45, 4);
			this.lblRecent2.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
			this.lblRecent2.Name = "lblRecent2";
			this.lblRecent2.Size = new System.Drawing.Size(40, 21);
			this.lblRecent2.TabIndex = 6;
			this.lblRecent2.Text = "A";
			this.lblRecent2.UseAppStyling = false;
			this.lblRecent2.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblRecent3
			// 
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.TextHAlignAsString = "Center";
			appearance3.TextVAlignAsString = "Middle";
			this.lblRecent3.Appearance = appearance3;
			this.lblRecent3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent3.Location = new System.Drawing.Point(89, 4);
			this.lblRecent3.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.lblRecent3.Name = "lblRecent3";
			this.lblRecent3.Size = new System.Drawing.Size(40, 21);
			this.lblRecent3.TabIndex = 6;
			this.lblRecent3.Text = "A";
			this.lblRecent3.UseAppStyling = false;
			this.lblRecent3.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblRecent4
			// 
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.TextHAlignAsString = "Center";
			appearance4.TextVAlignAsString = "Middle";
			this.lblRecent4.Appearance = appearance4;
			this.lblRecent4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent4.Location = new System.Drawing.Point(1, 29);
			this.lblRecent4.Margin = new System.Windows.Forms.Padding(1, 0, 4, 4);
			this.lblRecent4.Name = "lblRecent4";
			this.lblRecent4.Size = new System.Drawing.Size(40, 21);
			this.lblRecent4.TabIndex = 6;
			this.lblRecent4.Text = "A";
			this.lblRecent4.UseAppStyling = false;
			this.lblRecent4.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblRecent5
			// 
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.TextHAlignAsString = "Center";
			appearance5.TextVAlignAsString = "Middle";
			this.lblRecent5.Appearance = appearance5;
			this.lblRecent5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent5.Location = new System.Drawing.Point(45, 29);
			this.lblRecent5.Margin = new System.Windows.Forms.Padding(0, 0, 4, 4);
			this.lblRecent5.Name = "lblRecent5";
			this.lblRecent5.Size = new System.Drawing.Size(40, 21);
			this.lblRecent5.TabIndex = 6;
			this.lblRecent5.Text = "A";
			this.lblRecent5.UseAppStyling = false;
			this.lblRecent5.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblRecent6
			// 
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.TextHAlignAsString = "Center";
			appearance6.TextVAlignAsString = "Middle";
			this.lblRecent6.Appearance = appearance6;
			this.lblRecent6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblRecent6.Location = new System.Drawing.Point(89, 29);
			this.lblRecent6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.lblRecent6.Name = "lblRecent6";
			this.lblRecent6.Size = new System.Drawing.Size(40, 21);
			this.lblRecent6.TabIndex = 6;
			this.lblRecent6.Text = "A";
			this.lblRecent6.UseAppStyling = false;
			this.lblRecent6.Click += new System.EventHandler(this.lblRecent_Click);
			// 
			// lblPreview
			// 
			this.lblPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.TextHAlignAsString = "Center";
			appearance12.TextVAlignAsString = "Middle";
			this.lblPreview.Appearance = appearance12;
			this.lblPreview.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.lblPreview.Location = new System.Drawing.Point(8, 170);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(40, 21);
			this.lblPreview.TabIndex = 5;
			this.lblPreview.Text = "A";
			this.lblPreview.UseAppStyling = false;
			// 
			// lvDefaultPalette
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.lvDefaultPalette.Appearance = appearance15;
			this.lvDefaultPalette.AutoKeyboardSearch = false;
			this.lvDefaultPalette.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			ultraListViewItem1.Key = "h";
			ultraListViewItem8.Key = "a";
			this.lvDefaultPalette.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8,
            ultraListViewItem9,
            ultraListViewItem10,
            ultraListViewItem11,
            ultraListViewItem12,
            ultraListViewItem13,
            ultraListViewItem14,
            ultraListViewItem15,
            ultraListViewItem16,
            ultraListViewItem17,
            ultraListViewItem18,
            ultraListViewItem19,
            ultraListViewItem20,
            ultraListViewItem21,
            ultraListViewItem22,
            ultraListViewItem23,
            ultraListViewItem24});
			this.lvDefaultPalette.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			appearance13.TextHAlignAsString = "Left";
			this.lvDefaultPalette.ItemSettings.Appearance = appearance13;
			this.lvDefaultPalette.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.lvDefaultPalette.ItemSettings.TipStyle = Infragistics.Win.UltraWinListView.ItemTipStyle.HintAsNeeded;
			this.lvDefaultPalette.Location = new System.Drawing.Point(6, 5);
			this.lvDefaultPalette.Name = "lvDefaultPalette";
			this.lvDefaultPalette.Size = new System.Drawing.Size(132, 84);
			this.lvDefaultPalette.TabIndex = 1;
			this.lvDefaultPalette.Text = "ultraListView1";
			this.lvDefaultPalette.UseAppStyling = false;
			this.lvDefaultPalette.ViewSettingsIcons.ImageSize = new System.Drawing.Size(1, 1);
			this.lvDefaultPalette.ViewSettingsIcons.ItemSize = new System.Drawing.Size(14, 13);
			this.lvDefaultPalette.ViewSettingsIcons.Spacing = new System.Drawing.Size(4, 4);
			this.lvDefaultPalette.ViewSettingsIcons.TextAreaAlignment = Infragistics.Win.UltraWinListView.TextAreaAlignment.Left;
			this.lvDefaultPalette.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.lvDefaultPalette.ItemSelectionChanging += new Infragistics.Win.UltraWinListView.ItemSelectionChangingEventHandler(this.lv_ItemSelectionChanging);
			this.lvDefaultPalette.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lv_ItemSelectionChanged);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.flowLayoutPanel1);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(144, 198);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.llRemove);
			this.flowLayoutPanel1.Controls.Add(this.llEdit);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(54, 169);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.flowLayoutPanel1.Size = new System.Drawing.Size(89, 23);
			this.flowLayoutPanel1.TabIndex = 5;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// llRemove
			// 
			this.llRemove.AutoSize = true;
			this.llRemove.Location = new System.Drawing.Point(35, 4);
			this.llRemove.Name = "llRemove";
			this.llRemove.Size = new System.Drawing.Size(47, 13);
			this.llRemove.TabIndex = 7;
			this.llRemove.TabStop = true;
			this.llRemove.Text = "Remove";
			this.llRemove.Click += new System.EventHandler(this.llRemove_Click);
			this.llRemove.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.llRemove_PreviewKeyDown);
			// 
			// llEdit
			// 
			this.llEdit.AutoSize = true;
			this.llEdit.Location = new System.Drawing.Point(4, 4);
			this.llEdit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.llEdit.Name = "llEdit";
			this.llEdit.Size = new System.Drawing.Size(25, 13);
			this.llEdit.TabIndex = 6;
			this.llEdit.TabStop = true;
			this.llEdit.Text = "Edit";
			this.llEdit.Click += new System.EventHandler(this.llEdit_Click);
			this.llEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.llEdit_PreviewKeyDown);
			// 
			// ultraTabControl1
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			this.ultraTabControl1.Appearance = appearance14;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.gbRecent,
            this.lblPreview,
            this.lvDefaultPalette});
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(144, 198);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
			this.ultraTabControl1.TabIndex = 1;
			ultraTab1.Key = "Default";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "";
			ultraTab2.Key = "CustomStyle";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.ultraTabControl1.TabStop = false;
			this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
			this.ultraTabControl1.SizeChanged += new System.EventHandler(this.ultraTabControl1_SizeChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.gbRecent);
			this.ultraTabSharedControlsPage1.Controls.Add(this.lblPreview);
			this.ultraTabSharedControlsPage1.Controls.Add(this.lvDefaultPalette);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(144, 198);
			// 
			// StyleSelectorDropDown
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.ultraTabControl1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "StyleSelectorDropDown";
			this.Size = new System.Drawing.Size(144, 198);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbRecent)).EndInit();
			this.gbRecent.ResumeLayout(false);
			this.flowLayoutPanelRecent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvDefaultPalette)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion // Designer Generated Code

		
	}
}
