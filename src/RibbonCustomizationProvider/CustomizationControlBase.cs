/*
 * Implements a ribbon customization panel with two trees: the left one lists commands, tabs or
 * custom items taken from a private copy of the toolbars manager, and the right one shows the live
 * ribbon layout of the assigned manager. Buttons, a context menu, keyboard shortcuts and drag and
 * drop add, move, show, hide, modify and remove items. Assigning ToolbarsManager hooks the
 * manager's Restored and LoadHelperComplete events and runs Initialize, which rebuilds the private
 * copy, refills the command drop-down and prepares the trees. Placement rules (GetNextPosition,
 * FindPositionInfo, CanItemBeAdded, AddItem) are left to derived controls, and the base versions
 * refuse or throw. Button states come from SynchronizeControlsEnabledState, which MoveItem defers
 * through the suspendSynchronization and shouldSynchronize flags while it rearranges nodes. Import
 * and export write the assigned manager to binary or XML files and read it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraMessageBox;
using System.IO;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using ComboBox = Infragistics.Win.UltraWinEditors.UltraComboEditor;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	#region CustomizationControlBase

	/// <summary>
	/// This is a user control that can be embedded in the application to provide capabilities to customize Ribbon through end user interface
	/// </summary>
	/// <remarks>
	/// <para class="body">This provides end users the capabilities to customize their ribbon in the following ways:
	/// <UL>
	/// <LI>Create a Tab</LI>
	/// <LI>Create a group</LI>
	/// <LI>Show/Hide Tabs,Groups and Tools</LI>
	/// <LI>Remove a Tab,Group and Tool</LI>
	/// <LI>Modify Group, Tool and Tab</LI>
	/// <LI>Import and Export Customizations</LI>
	/// <LI>Reset Customizations</LI>
	/// <LI>Reorder Tabs, Groups and Tools withing the Ribbon</LI>
	/// </UL>
	/// </para>
	/// </remarks>
    [Designer("Infragistics.Win.SupportDialogs.Design.CustomizationControlBaseDesigner, Fensarix.Win.v17.2.Design, Version=17.2.20172.2115, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner))]
    [ToolboxItem(false)]
    public class CustomizationControlBase : UltraControlBase
	{
		#region Constants

        /// <summary>
        /// Added twice to the small image height, plus 2 for the borders, to size every tree row in
        /// Initialize; a 16-pixel image height gives rows of 16 + 5 * 2 + 2 = 28 pixels.
        /// </summary>
        private const int IMAGE_HEIGHT_PADDING = 5;
        /// <summary>
        /// Row height given only to the root nodes of the tab-based views and the custom tabs and
        /// groups view, through ModifyRootLevelOverride.
        /// </summary>
        private const int ROOT_NODE_HEIGHT = 18;
        
        #endregion Constants
        
		#region Memberes

		/// <summary>
		/// Node captured when the layout context menu is prepared; OnContextMenuManagerToolClick
		/// acts on this node, because mouseDownNode is cleared as soon as the menu has been set up.
		/// </summary>
		protected UltraTreeNode beforeDropDownNode;
		/// <summary>
		/// Raised by MoveItem while a popup group tool is taken out of the Quick Access Toolbar and
		/// reinserted; the previous value is restored in a finally block, so a nested move leaves
		/// the outer value in place.
		/// </summary>
		protected bool ignorePropChangeNotification;
		/// <summary>
		/// Records that SynchronizeControlsEnabledState was requested during a suspension, so
		/// MoveItem runs it once after its work; the method resets it to false each time it
		/// completes.
		/// </summary>
		protected bool shouldSynchronize;
		/// <summary>
		/// While true, SynchronizeControlsEnabledState only sets shouldSynchronize and returns, so
		/// the many intermediate tree changes of one move do not each refresh the button states.
		/// </summary>
		protected bool suspendSynchronization;

        /// <summary>
        /// Localized node texts loaded lazily by the Localized* properties and kept for the life of
        /// the control.
        /// </summary>
        private String localizedCustomText;
        private String localizedMergedText;
        private String localizedNodeTextStringFormat;
        /// <summary>
        /// Node under the cursor at the last right mouse press on a tree; it is cleared when a
        /// different node gets selected and after the context menu has consumed it.
        /// </summary>
        private UltraTreeNode mouseDownNode;
        /// <summary>
        /// Set by the owning provider; when the provider supports app styling, its component role
        /// is used instead of one created for this control.
        /// </summary>
        private IRibbonCustomizationProvider ribbonCustomizationProvider;
		/// <summary>
		/// Flags tested by IsAllowed; every change rebuilds the layout tree so node buttons and
		/// menu entries follow the new permissions.
		/// </summary>
		private StockItemModificationOption stockItemModificationOptions;
		/// <summary>
		/// The live manager being customized. The control hooks and unhooks its events but does not
		/// dispose it in Dispose.
		/// </summary>
		private UltraToolbarsManager toolbarsManager;

        /// <summary>
        /// Private copy of the assigned manager that this control creates and disposes. The left
        /// tree is filled from it, so edits made to the live ribbon don't alter the list of
        /// available items.
        /// </summary>
        private UltraToolbarsManager defaultToolbarsManager;
        /// <summary>
        /// True when defaultToolbarsManager is a copy of the current state, made for the custom
        /// tabs and groups view, instead of the restore-point copy that every other view uses.
        /// </summary>
        private bool isDefaultToolbarsManagerForCustom;
        /// <summary>
        /// Distance from the dragged node's top-left corner to the mouse at drag start; DragMove
        /// subtracts it from later mouse positions so the indicator keeps the same grip point.
        /// </summary>
        private Point dragStartOffset = Point.Empty;

        // A link to the drag drop indicator manager to show the drag drop indicator
        private DragDropIndicatorManager dragDropIndicatorManager;

        // Control elements
        private CustomizationControlUIElement controlElement;

        // Internal Element filters to customize UILabelElements in the ribbon customizer
        private RibbonCustomizationViewCreationFilter internalUIFilter;

        /// <summary>
        /// Default true; ShouldSerializeShowApplicationMenuCommands only reports a change when this
        /// is false.
        /// </summary>
        private bool showApplicationMenuCommands = true;
        /// <summary>
        /// Arrow images loaded from embedded resources on first access and disposed with the
        /// control.
        /// </summary>
        private Image popupArrowImageFromResource;
        private Image popupGroupArrowImageFromResource;
        private Image segmentedPopupArrowImageFromResource;

        // Cached colorized images of the action buttons
        private Dictionary<RibbonItemAction, Image> colorizedImageDictionary;
        /// <summary>
        /// Fore color each cached image in colorizedImageDictionary was tinted with; a request with
        /// a different color makes GetButtonImageFromResource discard and reload that image.
        /// </summary>
        private Dictionary<RibbonItemAction, Color> colorizedImageColorDictionary;

        // Keep track of the last location of the drag indicator for performance
        private Point lastDragIndicatorLocation = Point.Empty;

		#endregion Memberes
	
		#region Constructor

		/// <summary>
		/// The constructors are internal, so only code in this assembly can create the control.
		/// </summary>
		internal CustomizationControlBase()
		{
			// InitializeComponent must run first: InitializeStrings looks up tools in the context
			// menu manager that it creates, and the group boxes below are also created there.
			InitializeComponent();

			// Replaces the designer captions of labels, buttons and context menu tools with
			// localized strings.
			this.InitializeStrings();

            // Display the label and border in a contained looked. The designer only sets
            // the draw filters automatically for designer visible elements. However, the dialog
            // isn't designer visible and it is up to us to set this filter
            Infragistics.Win.Misc.GroupBox.InternalDialogGroupboxHeaderUIElementDrawfilter internalFilter = new Infragistics.Win.Misc.GroupBox.InternalDialogGroupboxHeaderUIElementDrawfilter();
            // One filter instance is shared by the three group boxes, since it carries no per-box
            // state in the code shown.
            this.gbLeft.DrawFilter =
            this.gbRight.DrawFilter =
            this.gbBottom.DrawFilter = internalFilter;
		}

		/// <summary>
		/// Goes through the property rather than the field so the manager's events are hooked and
		/// Initialize runs.
		/// </summary>
		internal CustomizationControlBase(UltraToolbarsManager manager)
            : this()
		{
			this.ToolbarsManager = manager;
		}
        
		#endregion Constructor

        #region Base Class Overrides

        #region CreateComponentRole

        /// <summary>
        /// Creates the component role used for app styling of the control
        /// </summary>
        protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
        {
            // Without a provider, or with one that doesn't support app styling, the control
            // creates a role of its own.
            if (this.ribbonCustomizationProvider != null)
            {
                // The provider's role takes precedence so the control is styled as part of the
                // provider.
                ISupportAppStyling appStylingProvider = this.ribbonCustomizationProvider as ISupportAppStyling;
                if (appStylingProvider != null)
                    return appStylingProvider.ComponentRole;
            }

            // The fallback role is bound to this control instance.
            return new UltraRibbonCustomizationProvider.RibbonCustomizationComponentRole(this);
        }

        #endregion CreateComponentRole

        #region Dispose

        /// <summary>
        /// Releases the resources used by the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Cleanup of managed objects happens only when disposing; the finalizer path goes
            // straight to the base call.
            if (disposing && this.components != null)
            {
                // The container owns the components created with it in InitializeComponent, such
                // as the image list, context menu manager, message box manager and styler.
                this.components.Dispose();

                // The lazily loaded arrow images belong to this control and are released here;
                // each field is cleared so a later access would load again.
                if (this.popupArrowImageFromResource != null)
                {
                    this.popupArrowImageFromResource.Dispose();
                    this.popupArrowImageFromResource = null;
                }

                if (this.popupGroupArrowImageFromResource != null)
                {
                    this.popupGroupArrowImageFromResource.Dispose();
                    this.popupGroupArrowImageFromResource = null;
                }

                if (this.segmentedPopupArrowImageFromResource != null)
                {
                    this.segmentedPopupArrowImageFromResource.Dispose();
                    this.segmentedPopupArrowImageFromResource = null;
                }

                // The color map holds only values, so it is simply cleared.
                if (this.colorizedImageColorDictionary != null)
                {
                    this.colorizedImageColorDictionary.Clear();
                    this.colorizedImageColorDictionary = null;
                }

                // The cached images are the originals; GetButtonImageFromResource hands callers
                // clones, so disposing these leaves the callers' copies alone.
                if (this.colorizedImageDictionary != null)
                {
                    foreach (Image image in this.colorizedImageDictionary.Values)
                        image.Dispose();

                    this.colorizedImageDictionary.Clear();
                    this.colorizedImageDictionary = null;
                }

                // The private copy was created by this control, so it is disposed here.
                if (this.defaultToolbarsManager != null)
                {
                    this.defaultToolbarsManager.Dispose();
                    this.defaultToolbarsManager = null;
                }

                // UnHookToolbarsManager reads the ToolbarsManager property, so it must run before
                // the field is cleared; the manager itself belongs to the caller and stays alive.
                if (this.toolbarsManager != null)
                {
                    this.UnHookToolbarsManager();
                    this.toolbarsManager = null;
                }
            }

            // Base disposal runs last, after every field that depends on child components has been
            // released.
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region OnParentChanged

        /// <summary>
        /// Re-docks the context menu manager within this control when the parent changes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            // The base call updates Parent before the dock container is set again.
            base.OnParentChanged(e);

            // Resetting and then assigning DockWithinContainer re-docks the context menu manager
            // inside this control whenever the control moves to a new parent.
            this.contextMenuManager.ResetDockWithinContainer();
            this.contextMenuManager.DockWithinContainer = this;
        }

        #endregion OnParentChanged

        #region OnPropertyChanged

        /// <summary>
        /// Passes the filters set on this control on to the child controls
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(Infragistics.Shared.PropertyChangedEventArgs e)
        {
            // Only ids of the UltraControlPropIds enum are inspected; any other property change
            // goes straight to the base implementation.
            if (e.ChangeInfo.PropId is UltraControlPropIds)
            {
                switch ((UltraControlPropIds)e.ChangeInfo.PropId)
                {
                    case UltraControlPropIds.CreationFilter:
                        // Each filter change is pushed to the child controls, since they each hold
                        // their own filter reference.
                        this.SpecifyCreationFilter(this.CreationFilter);
                        break;

                    case UltraControlPropIds.CursorFilter:
                        this.SpecifyCursorFilter(this.CursorFilter);
                        break;

                    case UltraControlPropIds.DrawFilter:
                        this.SpecifyDrawFilter(this.DrawFilter);
                        break;
                }
            }

            // The base notification is raised after the child controls already carry the new
            // filter.
            base.OnPropertyChanged(e);
        }

        #endregion OnPropertyChanged

        #endregion Base Class Overrides

        #region Properties
        #region Public Properties

        #region ControlUIElement

        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                // Created on first access and sized to the control's Bounds at that moment.
                if (this.controlElement == null)
                {
                    this.controlElement = new CustomizationControlUIElement(this);
                    this.controlElement.Rect = this.Bounds;
                }
                return this.controlElement;
            }
        }

        #endregion ControlUIElement

        #region DefaultSerializationFormat

        /// <summary>
        /// The default format used by the Import/Export commands of the dialog. 
        /// </summary>
        /// <seealso cref="ShouldSerializeDefaultSerializationFormat"/>
        /// <seealso cref="ResetDefaultSerializationFormat"/>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_CustomizationControlBase_P_DefaultSerializationFormat")]
        public SerializationFormat DefaultSerializationFormat
        {
            get
            {
                // Backed by the field declared below the property, which starts as Binary.
                return this.defaultSerializationFormat;
            }
            set
            {
                // Assigning the current value returns before validation, so no change notification
                // is raised.
                if (this.defaultSerializationFormat == value)
                    return;

                // Verify that the value is defined in the underlying Enum.
                if (!Enum.IsDefined(typeof(SerializationFormat), value))
                    throw new InvalidEnumArgumentException("DefaultSerializationFormat", (int)value, typeof(SerializationFormat));

                // Reached only for values defined in the enum; undefined values throw
                // InvalidEnumArgumentException.
                this.defaultSerializationFormat = value;

                // Notify property change
                this.NotifyPropChange(PropertyIds.DefaultSerializationFormat);
            }
        }
        /// <summary>
        /// Binary is the default, which ShouldSerializeDefaultSerializationFormat and
        /// ResetDefaultSerializationFormat both rely on.
        /// </summary>
        private SerializationFormat defaultSerializationFormat = SerializationFormat.Binary;

        /// <summary>
        /// Returns whether the <see cref="DefaultSerializationFormat"/> property should be serialized or not
        /// </summary>
        /// <seealso cref="DefaultSerializationFormat"/>
        /// <seealso cref="ResetDefaultSerializationFormat"/>
        protected bool ShouldSerializeDefaultSerializationFormat()
        {
            // Serialized only when it differs from the Binary default.
            return this.defaultSerializationFormat != SerializationFormat.Binary;
        }

        /// <summary>
        /// Resets the <see cref="DefaultSerializationFormat"/> property to its default value.
        /// </summary>
        /// <seealso cref="DefaultSerializationFormat"/>
        /// <seealso cref="ShouldSerializeDefaultSerializationFormat"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDefaultSerializationFormat()
        {
            // Goes through the property, so a change notification is raised if the value was
            // different.
            this.DefaultSerializationFormat = SerializationFormat.Binary;
        }

        #endregion DefaultSerializationFormat

        /// <summary>
        /// Determines whether 'ApplicationMenu' commands are visible in the Customizer
        /// </summary>
        /// <seealso cref="ShouldSerializeShowApplicationMenuCommands"/>
        /// <seealso cref="ResetShowApplicationMenuCommands"/>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_CustomizationControlBase_P_ShowApplicationMenuCommands")]
        public bool ShowApplicationMenuCommands
        {
            get
            {
                return this.showApplicationMenuCommands;
            }
            set
            {
                // Assigning the current value does nothing, not even a repopulation.
                if (this.showApplicationMenuCommands == value)
                    return;

                this.showApplicationMenuCommands = value;

                // The drop-down is rebuilt only at run time and only when both the live manager
                // and the private copy exist, because PopulateChooseCommandsCombo reads the copy's
                // tools and ribbon.
                if (!this.DesignMode &&
                    this.ToolbarsManager != null &&
                    this.DefaultToolbarsManager != null)
                    this.PopulateChooseCommandsCombo ( this.DefaultToolbarsManager );

                // Notify property change
                this.NotifyPropChange(PropertyIds.ShowApplicationMenuCommands);
            }
        }

        /// <summary>
        /// Returns whether the <see cref="ShowApplicationMenuCommands"/> property should be serialized or not
        /// </summary>
        /// <seealso cref="ShowApplicationMenuCommands"/>
        /// <seealso cref="ResetShowApplicationMenuCommands"/>
        protected bool ShouldSerializeShowApplicationMenuCommands()
        {
            // Serialized only when false, since true is the default.
            return !this.showApplicationMenuCommands;
        }

        /// <summary>
        /// Resets the <see cref="ShowApplicationMenuCommands"/> property to its default value.
        /// </summary>
        /// <seealso cref="ShowApplicationMenuCommands"/>
        /// <seealso cref="ShouldSerializeShowApplicationMenuCommands"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetShowApplicationMenuCommands()
        {
            // Goes through the property, so the drop-down is rebuilt if the value changes.
            this.ShowApplicationMenuCommands = true;
        }

		#region StockItemModificationOptions

		/// <summary>
		/// Returns/sets the allowed stock item options
		/// </summary>
        /// <seealso cref="ShouldSerializeStockItemModificationOptions"/>
        /// <seealso cref="ResetStockItemModificationOptions"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_CustomizationControlBase_P_ShowApplicationMenuCommands")]
        [Editor(typeof(Infragistics.Shared.FlagsEnumUITypeEditor), typeof(UITypeEditor))]
		public StockItemModificationOption StockItemModificationOptions
		{
			get
			{
				return this.stockItemModificationOptions;
			}

			set
			{
				// An unchanged value skips the rebuild.
				if (this.stockItemModificationOptions == value)
					return ;

				// The field is set before the rebuild because node creation consults IsAllowed,
				// which reads it.
				this.stockItemModificationOptions = value ;
                // Rebuilds the layout tree with the derived control's LayoutStyleSelection;
                // refreshMerge is false so the MDI merge state is left alone, and with no manager
                // the call only clears the tree.
                this.PopulateRibbonLayoutView( this.ToolbarsManager, this.LayoutStyleSelection, false );

				// Notify property change
				this.NotifyPropChange(PropertyIds.StockItemModificationOptions) ;
			}
		}

        /// <summary>
        /// Returns whether the <see cref="StockItemModificationOptions"/> property should be serialized or not
        /// </summary>
        /// <seealso cref="StockItemModificationOptions"/>
        /// <seealso cref="ResetStockItemModificationOptions"/>
        protected bool ShouldSerializeStockItemModificationOptions()
        {
            // Serialized whenever any option is set.
            return this.stockItemModificationOptions != StockItemModificationOption.None;
        }

        /// <summary>
        /// Resets the <see cref="StockItemModificationOptions"/> property to its default value.
        /// </summary>
        /// <seealso cref="StockItemModificationOptions"/>
        /// <seealso cref="ShouldSerializeStockItemModificationOptions"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetStockItemModificationOptions()
        {
            // Goes through the property, so the layout tree is rebuilt when the options change.
            this.StockItemModificationOptions = StockItemModificationOption.None;
        }

        #endregion StockItemModificationOptions
		
		#region ToolbarsManager

        /// <summary>
		/// Gets/Sets the manager to be used by the control
		/// </summary>
        /// <seealso cref="ShouldSerializeToolbarsManager"/> 
        /// <seealso cref="ResetToolbarsManager"/> 
        [Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				return this.toolbarsManager ;
			}

			set
			{
				// Assigning the same manager returns early, so its events are never hooked twice.
				if ( this.toolbarsManager == value )
					return ;

				// The old manager is unhooked while the field still refers to it, because
				// UnHookToolbarsManager reads ToolbarsManager.
				if ( this.toolbarsManager != null )
					this.UnHookToolbarsManager();

				// From here on ToolbarsManager returns the new value, which
				// PostToolbarsManagerHookup and Initialize both rely on.
				this.toolbarsManager = value ;

                if (toolbarsManager != null)
                {
                    // Events are hooked before Initialize, so a Restored or LoadHelperComplete
                    // raised during later work reaches ToolbarsManager_Restored or
                    // ToolbarsManager_LoadHelperComplete.
                    this.PostToolbarsManagerHookup();

                    // Initialize builds the private copy, fills the drop-down and prepares the
                    // trees for the new manager.
                    this.Initialize(toolbarsManager);
                }

                // The whole customization surface stays disabled while no manager is assigned; it
                // also starts disabled in InitializeComponent.
                this.bgPanel.Enabled = this.toolbarsManager != null;
 
				// Notify property change
				this.NotifyPropChange( PropertyIds.ToolbarsManager ) ;
			}
		}

        /// <summary>
        /// Returns whether the <see cref="ToolbarsManager"/> property should be serialized or not
        /// </summary>
        /// <seealso cref="ToolbarsManager"/>
        /// <seealso cref="ResetToolbarsManager"/>
        protected bool ShouldSerializeToolbarsManager()
        {
            // Serialized whenever a manager is assigned, although the property itself is hidden
            // from the designer serializer by its attribute.
            return this.toolbarsManager != null;
        }

        /// <summary>
        /// Resets the <see cref="ToolbarsManager"/> property to its default value.
        /// </summary>
        /// <seealso cref="ToolbarsManager"/>
        /// <seealso cref="ShouldSerializeToolbarsManager"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetToolbarsManager()
        {
            // Clearing through the property unhooks the current manager and disables the panel.
            this.ToolbarsManager = null;
        }

		#endregion ToolbarsManager

        #endregion Public Properties

        #region Internal Properties

        #region AvailableItemsSelection

        /// <summary>
        /// Item type chosen in the commands drop-down, used to fill and collapse the left tree.
        /// </summary>
        private AvailableItemsType AvailableItemsSelection
        {
            get
            {
                // The DataValue of each drop-down item is the AvailableItemsType stored by
                // PopulateChooseCommandsCombo.
                ValueListItem item = this.cboAvailableItems.SelectedItem;
                if (item != null)
                    return (AvailableItemsType)item.DataValue;

                // With nothing selected, for example while the drop-down is empty, AllCommands is
                // assumed.
                return AvailableItemsType.AllCommands;
            }
        }

        #endregion AvailableItemsSelection

        #region ColorizedImageColorDictionary
        private Dictionary<RibbonItemAction, Color> ColorizedImageColorDictionary
        {
            get
            {
                // Created on first use with room for one entry per RibbonItemAction value, the
                // most the cache can hold.
                if (this.colorizedImageColorDictionary == null)
                    this.colorizedImageColorDictionary = new Dictionary<RibbonItemAction, Color>(Enum.GetValues(typeof(RibbonItemAction)).Length);

                return this.colorizedImageColorDictionary;
            }
        }
        #endregion ColorizedImageColorDictionary

        #region ColorizedImageDictionary
        private Dictionary<RibbonItemAction, Image> ColorizedImageDictionary
        {
            get
            {
                // Created on first use with the same capacity as the color map; the two maps
                // always share keys.
                if (this.colorizedImageDictionary == null)
                    this.colorizedImageDictionary = new Dictionary<RibbonItemAction, Image>(Enum.GetValues(typeof(RibbonItemAction)).Length);

                return this.colorizedImageDictionary;
            }
        }
        #endregion ColorizedImageDictionary

        #region ContextMenuManager

        protected UltraToolbarsManager ContextMenuManager
        {
            // Exposes the designer-created manager that owns the layout context menu and the reset
            // drop-down.
            get { return this.contextMenuManager; }
        }

        #endregion ContextMenuManager

        #region LayoutStyleSelection

        protected virtual AvailableItemsType LayoutStyleSelection
        {
            get
            {
                // The base returns PopularCommands; derived controls override it to choose how
                // Import and StockItemModificationOptions rebuild the layout tree.
                return AvailableItemsType.PopularCommands;
            }
        }

        #endregion LayoutStyleSelection

        #region CanSelectedAvailableItemBeAdded

        internal bool CanSelectedAvailableItemBeAdded
        {
            get
            {
                // The base CanItemBeAdded always returns false, so the Add button stays disabled
                // unless a derived control overrides it.
                return this.CanItemBeAdded(this.SelectedNodeAvailableItemView, this.SelectedNodeRibbonLayoutView);
            }
        }

        #endregion CanSelectedAvailableItemBeAdded

        #region DefaultToolbarsManager

        internal UltraToolbarsManager DefaultToolbarsManager
        {
            // Null until Initialize has run for a manager.
            get { return this.defaultToolbarsManager; }
        }

        #endregion DefaultToolbarsManager

        #region InternalUIFilter

        internal RibbonCustomizationViewCreationFilter InternalUIFilter
        {
            get
            {
                // Created on first access; Initialize installs it on both trees, and the filter
                // setters pass user filters through it.
                if (this.internalUIFilter == null)
                    this.internalUIFilter = new RibbonCustomizationViewCreationFilter();

                return this.internalUIFilter;
            }
        }

        #endregion InternalUIFilter

        #region IsDragging

        internal bool IsDragging
        {
            // True between DragStart, which creates the indicator manager, and DragEnd, which
            // disposes it.
            get { return this.dragDropIndicatorManager != null; }
        }

        #endregion IsDragging

        #region LocalizedCustomText

        internal String LocalizedCustomText
        {
            get
            {
                // The resource is fetched once and then reused from the field.
                if (this.localizedCustomText == null)
                    this.localizedCustomText = SR.GetString("CustomizationControlBase_NodeText_Custom");

                return this.localizedCustomText;
            }
        }

        #endregion LocalizedCustomText

        #region LocalizedMergedText

        internal String LocalizedMergedText
        {
            get
            {
                if (this.localizedMergedText == null)
                    this.localizedMergedText = SR.GetString("CustomizationControlBase_NodeText_Merged");

                return this.localizedMergedText;
            }
        }

        #endregion LocalizedMergedText

        #region LocalizedNodeTextFormat

        internal String LocalizedNodeTextFormat
        {
            get
            {
                if (this.localizedNodeTextStringFormat == null)
                    this.localizedNodeTextStringFormat = SR.GetString("CustomizationControlBase_NodeText_StringFormat");

                return this.localizedNodeTextStringFormat;
            }
        }

        #endregion LocalizedNodeTextFormat

        #region PopupArrowImageFromResource

        internal Image PopupArrowImageFromResource
        {
            get
            {
                if (this.popupArrowImageFromResource == null)
                {
                    // GetManifestResourceStream(Type, string) looks the name up in this type's
                    // namespace; if the resource is absent, the field stays null and the lookup is
                    // tried again on the next access.
                    Type t = typeof ( CustomizationControlBase );
                    using (Stream stream = t.Module.Assembly.GetManifestResourceStream(t, "Images.PopupArrow.png"))
                    {
                        if (stream != null)
                            this.popupArrowImageFromResource = Image.FromStream(stream);
                    }
                }

                // May be null when the embedded resource could not be found.
                return this.popupArrowImageFromResource;
            }
        }

        #endregion PopupArrowImageFromResource

        #region PopupGroupArrowImageFromResource

        internal Image PopupGroupArrowImageFromResource
        {
            get
            {
                if (this.popupGroupArrowImageFromResource == null)
                {
                    Type t = typeof ( CustomizationControlBase );
                    // Same lazy pattern as PopupArrowImageFromResource, with a different resource
                    // name.
                    using (Stream stream = t.Module.Assembly.GetManifestResourceStream(t, "Images.PopupGroupArrow.png"))
                    {
                        if (stream != null)
                            this.popupGroupArrowImageFromResource = Image.FromStream(stream);
                    }
                }

                return this.popupGroupArrowImageFromResource;
            }
        }

        #endregion PopupGroupArrowImageFromResource

        #region RibbonCustomizationProvider

        internal IRibbonCustomizationProvider RibbonCustomizationProvider
        {
            // Plain accessors; the provider is consulted only when the component role is created.
            get { return this.ribbonCustomizationProvider; }
            set { this.ribbonCustomizationProvider = value; }
        }

        #endregion RibbonCustomizationProvider

        #region SegmentedPopupArrowImageFromResource

        internal Image SegmentedPopupArrowImageFromResource
        {
            get
            {
                if (this.segmentedPopupArrowImageFromResource == null)
                {
                    Type t = typeof ( CustomizationControlBase );
                    // Same lazy pattern as the other arrow images; the stream is closed after the
                    // image is read.
                    using (Stream stream = t.Module.Assembly.GetManifestResourceStream(t, "Images.SegmentedPopupArrow.png"))
                    {
                        if (stream != null)
                            this.segmentedPopupArrowImageFromResource = Image.FromStream(stream);
                    }
                }

                return this.segmentedPopupArrowImageFromResource;
            }
        }

        #endregion SegmentedPopupArrowImageFromResource

        #region SelectedNodeAvailableItemView
        internal RibbonItemTreeNodeBase SelectedNodeAvailableItemView
        {
            get
            {
                // Both trees use single selection, so the first selected node is the only one; a
                // selected node of another type yields null.
                if (this.treeAvailableItemView.SelectedNodes.Count > 0)
                    return this.treeAvailableItemView.SelectedNodes[0] as RibbonItemTreeNodeBase;

                return null;
            }
        }

        #endregion SelectedNodeAvailableItemView

        #region SelectedNodeRibbonLayoutView

        internal RibbonItemTreeNodeBase SelectedNodeRibbonLayoutView
        {
            get
            {
                // Same rule for the layout tree; many callers, such as the move buttons, pass this
                // value on without checking it for null.
                if (this.treeRibbonLayoutView.SelectedNodes.Count > 0)
                    return this.treeRibbonLayoutView.SelectedNodes[0] as RibbonItemTreeNodeBase;

                return null;
            }
        }

        #endregion SelectedNodeRibbonLayoutView
        #endregion Internal Properties
        #endregion Properties

        #region Methods

        #region Public Methods

        /// <summary>
        /// Export the current customized items to specified file name in specified format;
        /// </summary>
        /// <param name="fileName">The name of the destination file</param>
        /// <param name="format">The format to import/ export</param>
        public void Export(string fileName, SerializationFormat format)
        {
            // An empty file name or a missing manager makes the export a silent no-op.
            if (string.IsNullOrEmpty(fileName) || this.ToolbarsManager == null)
                return;

            try
            {
                // The chosen format picks XML or binary output; every other value falls through to
                // binary.
                if (format == SerializationFormat.Xml)
                    this.ToolbarsManager.SaveAsXml(fileName, true);
                else
                    this.ToolbarsManager.SaveAsBinary(fileName, true);
            }
            catch
            {
                // Any exception during saving is swallowed and reported to the user with the file
                // name; nothing is rethrown to the caller.
                using (UltraMessageBoxInfo msgInfo = new UltraMessageBoxInfo())
                {
                    msgInfo.Text = SR.GetString("CustomizationControlBase_MessageBox_ExportFailure", fileName);
                    msgInfo.Buttons = MessageBoxButtons.OK;
                    msgInfo.Icon = MessageBoxIcon.Error;

                    messageBoxManager.ShowMessageBox(msgInfo);
                }
            }
        }

        /// <summary>
        /// Imports the specified file.
        /// </summary>
        /// <param name="fileName">The file that contains the serialized ribbon customization data.</param>
        /// <param name="format">The format to import/ export</param>
        public void Import(string fileName, SerializationFormat format)
        {
            // A missing file returns silently, without the error message shown for a file that
            // fails to load.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName) || this.ToolbarsManager == null)
                return;

            // Tracks whether either of the two load attempts worked, and so whether the layout
            // tree must be rebuilt.
            bool deSerializeSucceeded = false;

            // Try with the format user has chosen
            try
            {
                // The first attempt uses the format the caller asked for.
                if (format == SerializationFormat.Xml)
                    this.ToolbarsManager.LoadFromXml(fileName);
                else
                    this.ToolbarsManager.LoadFromBinary(fileName);

                deSerializeSucceeded = true;
            }
            catch
            {
                deSerializeSucceeded = false;
            }

            // Otherwise try with the either of the formats. 
            if (!deSerializeSucceeded)
            {
                // The fallback tries the other format, so a file saved as XML still loads when
                // Binary was chosen, and the reverse.
                try
                {
                    if (format == SerializationFormat.Xml)
                        this.ToolbarsManager.LoadFromBinary(fileName);
                    else
                        this.ToolbarsManager.LoadFromXml(fileName);

                    deSerializeSucceeded = true;
                }
                catch
                {
                    // The error message is shown only after both formats have failed.
                    using (UltraMessageBoxInfo msgInfo = new UltraMessageBoxInfo())
                    {
                        msgInfo.Text = SR.GetString("CustomizationControlBase_MessageBox_ImportFailure", fileName);
                        msgInfo.Buttons = MessageBoxButtons.OK;
                        msgInfo.Icon = MessageBoxIcon.Error;

                        messageBoxManager.ShowMessageBox(msgInfo);
                    }
                }
            }

            if (deSerializeSucceeded)
            {
                // refreshMerge is true so the active MDI child manager is re-attached and its
                // tools merged again after the load.
                PopulateRibbonLayoutView(this.ToolbarsManager, this.LayoutStyleSelection, true);
            }
        }

        #endregion Public Methods

        #region Protected Methods

        #region CollapseTree
        /// <summary>
        /// Collapses the tab node
        /// </summary>
        /// <param name="view"></param>
        /// <param name="itemsType"></param>
        protected void CollapseTree(UltraTree view, AvailableItemsType itemsType)
        {
            // Collapse all the nodes
            view.CollapseAll();

            // For the tab views the roots are the group headings, so they are expanded again and
            // only the tabs below them remain collapsed.
            switch (itemsType)
            {
                case AvailableItemsType.AllTabs:
                case AvailableItemsType.MainTabs:
                case AvailableItemsType.ToolTabs:
                {
                    // Expand the root nodes
                    foreach (UltraTreeNode node in view.Nodes)
                        node.Expanded = true;

                    break;
                }
            }
        }
        #endregion CollapseTree

        #region CreateNodeForTool

        /// <summary>
        /// Function to create a new node agianst a tool
        /// </summary>
        /// <param name="tool"></param>
        protected UltraTreeNode CreateNodeForTool(ToolBase tool, bool recursive, TreeNodesCollection nodesCollection, bool isLayoutView)
        {
            // A null tool yields no node, so callers adding the result to a collection must be
            // prepared for null.
            if (tool == null) return null;

            // Create an instance of tool node
            ToolNode node = new ToolNode(tool, this, isLayoutView);
            // A customized caption wins when it is non-empty; otherwise the customizer caption is
            // shown.
            node.Text = ((tool.CustomizedCaption == null) || (tool.CustomizedCaption.Length == 0)) ? tool.CustomizerCaptionResolved : tool.CustomizedCaption;
            // Nodes of tools hidden by MDI merging are still created, only hidden.
            node.Visible = node.IsHiddenDueToMerge == false;

            // Recursively add children
            if (recursive)
            {
                // Only popup menus have child tools, so other tools never recurse.
                PopupMenuTool ptool = (tool as PopupMenuTool);
                if (ptool != null)
                {
                    // Make sure we don't create menus which refer back to themselves. 
                    PopupMenuTool parent = ptool.OwningMenu;
                    bool found = false;
                    // When filling a flat collection that already holds this menu's key, its
                    // children are not added again.
                    if (nodesCollection != null && Utilities.ItemKeyExists(nodesCollection, ptool.Key))
                    {
                        found = true;
                    }
                    else
                    {
                        // Walks the owning menus upward; meeting a menu with the same key means
                        // the menu would contain itself.
                        while (parent != null)
                        {
                            if (parent.Key == ptool.Key)
                            {
                                found = true;

                                // In flat mode a self-containing menu gets no node at all; in
                                // nested mode the node is kept but built without children.
                                if ( nodesCollection != null )
                                    return null;

                                break;
                            }

                            parent = parent.OwningMenu;
                        }
                    }

                    // Children are added only when no repetition was found by either check.
                    if (!found)
                    {
                        foreach (ToolBase child in ptool.Tools)
                        {
                            // The layout view shows every child; the available view shows only
                            // children visible in the customizer and with visible shared
                            // properties.
                            if ((child.IsVisibleInCustomizer && child.SharedProps.Visible) || isLayoutView)
                            {
                                // Children are added only when the parent menu has an underlying
                                // tool and is either a valid tool type or an MDI merge
                                // placeholder.
                                if (tool.UnderlyingTool != null)
                                {
                                    if (this.IsToolTypeValid(tool) || tool is MdiMergePlaceholderTool)
                                    {
                                        // The recursion passes the same flat collection, so cycle
                                        // and duplicate checks cover the whole branch.
                                        ToolNode childNode = this.CreateNodeForTool(child, true, nodesCollection, isLayoutView) as ToolNode;
                                        if (childNode != null)
                                        {
                                            // Don't add the tool if another one already exist in the same collection
                                            TreeNodesCollection tnc = nodesCollection == null ? node.Nodes : nodesCollection;
                                            // A child is added unless a visible node with the same
                                            // key already exists and the child is visible too; a
                                            // visible "Paste" next to another visible "Paste" is
                                            // skipped, while a hidden one is still added.
                                            RibbonItemTreeNodeBase existingNode = Utilities.FindNodeWithItemKey(tnc, childNode.ItemKey);
                                            if (existingNode == null || !existingNode.Visible || !childNode.Visible)
                                                tnc.Add(childNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The node is returned to the caller, who decides where to add it.
            return node;
        }

        #endregion CreateNodeForTool

        #region Initialize

        /// <summary>
        /// Initializes the control
        /// </summary>
        /// <param name="manager"></param>
        protected virtual void Initialize(UltraToolbarsManager manager)
        {
            // Initialize the default toolbar manager
            this.CreateDefaultToolbarsManager( manager );

            // Populate the drop down
            this.PopulateChooseCommandsCombo(this.defaultToolbarsManager);

            // Set the font size of the header
            this.lblHeader.Appearance.FontData.SizeInPoints = 12.0f;

            // Set the Item height of the trees for displaying the appearances:
            // the height of the image plus padding
            int itemHeight = manager.ImageSizeSmall.Height + IMAGE_HEIGHT_PADDING * 2 + 2; // 2 is for the vertical borders

            // Both trees share one row height, derived from the manager's small image size.
            this.treeAvailableItemView.Override.ItemHeight = itemHeight;
            this.treeRibbonLayoutView.Override.ItemHeight = itemHeight;

            // Assign the drop down manager for the reset button dropdown
            this.btnReset.PopupItem = this.ContextMenuManager.Tools["ResetDropDown"] as PopupMenuTool;
            
            // Resize the group box header controls
            ResizeGroupBoxHeader(this.gbBottom);
            // Each group box is shrunk to its header height, since the boxes here only serve as
            // section headings.
            ResizeGroupBoxHeader(this.gbLeft);
            ResizeGroupBoxHeader(this.gbRight);

            // Assign a filter to customize the UILabelElements in the ribon assembly
            // Hooking this up in rumtime since this filter should only be present in the run time

            RibbonCustomizationViewCreationFilter uiFilter = this.InternalUIFilter;

            // The internal filter serves as both creation and draw filter of each tree, and it
            // forwards to any user filters set through SpecifyCreationFilter and
            // SpecifyDrawFilter.
            this.treeAvailableItemView.CreationFilter = uiFilter;
            this.treeAvailableItemView.DrawFilter = uiFilter;

            // The layout tree gets the same filter instance as the available tree.
            this.treeRibbonLayoutView.CreationFilter = uiFilter;
            this.treeRibbonLayoutView.DrawFilter = uiFilter;

            // Refresh the images from AppStyling
			this.RefreshControlImages();			

			// Synchronizes the enables of all the UltraButtons in the control
			this.SynchronizeControlsEnabledState();

            // Give the bottom buttons a common size

            int maxBtnHeight = Math.Max ( this.btnImport.Height, Math.Max(this.btnExport.Height, this.btnReset.Height ));
            // All three bottom buttons get the largest width and height among them; with Import
            // and Export at 75x23 and Reset at 90x23, all become 90x23.
            int MaxBtnWidth = Math.Max( this.btnImport.Width, Math.Max( this.btnExport.Width, this.btnReset.Width ) );
            Size buttonSize = new Size ( MaxBtnWidth, maxBtnHeight );

            // AutoSize is switched off so the buttons keep the common size instead of shrinking
            // back to their text.
            this.btnReset.AutoSize = this.btnImport.AutoSize = this.btnExport.AutoSize = false;

            // One Size value is assigned to all three buttons.
            this.btnReset.Size = this.btnImport.Size = this.btnExport.Size = buttonSize;

        }
        #endregion Initialize

        #region IsToolTypeValid
        /// <summary>
        /// Determines if the tool type is valid for the selected tool collection
        /// </summary>
        /// <param name="tool"></param>
        /// <returns></returns>
        protected virtual bool IsToolTypeValid( ToolBase tool )
        {
            // The base accepts every tool; derived controls override it to limit which tools
            // appear and can be nested.
            return true;
        }
        #endregion IsToolTypeValid

        #region OnContextMenuManagerBeforeToolDropdown

        /// <summary>
        /// Provides the handler to the BeforeToolDropDown event for context menu manager
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnContextMenuManagerBeforeToolDropdown(BeforeToolDropdownEventArgs e)
        {
            // Only the layout context menu and the reset drop-down need preparation; any other
            // dropdown passes through untouched.
            switch( e.Tool.Key )
            {
                case "RibbonLayoutContext":
                {
                    // We cannot always rely on the treeview's AfterSelect event, because
                    // if the control loses focus at any time (most likely if the customizer
                    // is used as a modal selection panel) then the AfterSelect event
                    // will never be fired when restoring focus to the control.

                    // Therefore, we override the default mouseDownNode if possible, but make sure 
                    // we find a valid node if the lastMouseNode is NULL, not a RibbonItemTreeNodeBase,
                    // or not in a shown collection (because the node that was last activated while
                    // the customizer was shown was actually hidden)
                    RibbonItemTreeNodeBase lastMouseNode = this.mouseDownNode as RibbonItemTreeNodeBase;

                    // A node whose ParentNodesCollection is null has been removed from its tree,
                    // so it can't be the menu's target.
                    if (lastMouseNode == null || lastMouseNode.ParentNodesCollection == null)
                    {
                        // Falls back to the node selected in the layout tree.
                        lastMouseNode = this.SelectedNodeRibbonLayoutView;

                        // If found, select the node and show the context menu manually.
                        if (lastMouseNode != null && lastMouseNode.UIElement != null)
                        {
                            // Cancels the current dropdown and opens the menu again at the node's
                            // lower-left corner in screen coordinates; mouseDownNode is set first
                            // so the reopened dropdown passes the check above.
                            e.Cancel = true;
                            this.mouseDownNode = lastMouseNode;
                            Rectangle r = lastMouseNode.UIElement.Rect;
                            Point p = new Point ( r.X, r.Bottom);
                            this.ContextMenuManager.ShowPopup("RibbonLayoutContext", lastMouseNode.Control.PointToScreen(p), e.SourceControl);
                            break;
                        }
                    }
                    
                    // Stored for the ToolClick handler; mouseDownNode is cleared so an old
                    // right-click target can't reach the next opening.
                    this.beforeDropDownNode = lastMouseNode;
                    mouseDownNode = null;

                    // Cancel unless a valid node of the layout tree is the source

                    if (e.SourceControl != treeRibbonLayoutView || lastMouseNode == null ||
                        lastMouseNode.RibbonItemNodeType == RibbonItemTreeNodeType.None ||
                        lastMouseNode.RibbonItemNodeType == RibbonItemTreeNodeType.NewGroupNode)
                    {
                        // Only real item nodes of the layout tree get a menu; untyped nodes and
                        // NewGroupNode placeholders cancel it.
                        e.Cancel = true;
                        break;
                    }

                    // Assign the captions for the tools

                    ToolsCollection tools = (e.Tool as PopupMenuTool).Tools;

                    // Set the selected node's caption

                    tools["LabelTool1"].InstanceProps.Caption = lastMouseNode.TextResolved;

                    // Set the visibility of other tools. Instance the value of active node is needed
                    tools["Show"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(
                        !lastMouseNode.IsRibbonItemVisible && lastMouseNode.IsRibbonItemActionAllowed(RibbonItemAction.Show));

                    // Show appears only for hidden items and Hide only for visible ones, both
                    // gated by the Show permission, so at most one of them is offered.
                    tools["Hide"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(
                        lastMouseNode.IsRibbonItemVisible && lastMouseNode.IsRibbonItemActionAllowed(RibbonItemAction.Show));

                    // Modify and Remove follow the node's own permission checks.
                    tools["Modify"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(lastMouseNode.IsRibbonItemActionAllowed(RibbonItemAction.Modify));
                    tools["Remove"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(lastMouseNode.IsRibbonItemActionAllowed(RibbonItemAction.Remove));

                    // Some tools are always turned off in this context menu
                    tools["NewGroup"].InstanceProps.Visible = DefaultableBoolean.False;
                    // These context entries are never offered here, whatever the node.
                    tools["NewTab"].InstanceProps.Visible = DefaultableBoolean.False;
                    tools["ResetTab"].InstanceProps.Visible = DefaultableBoolean.False;
                    tools["ResetQAT"].InstanceProps.Visible = DefaultableBoolean.False;

                    // Move entries are enabled only when the derived GetNextPosition finds a
                    // target in that direction.
                    tools["MoveUp"].SharedProps.Enabled = this.GetNextPosition(lastMouseNode, Direction.Up) != null;
                    tools["MoveDown"].SharedProps.Enabled = this.GetNextPosition(lastMouseNode, Direction.Down) != null;

                    // Enable the tools if those are allowed at particular the type of the tool
                                                
                    switch (lastMouseNode.RibbonItemNodeType)
                    {
                        // Visibility of the move entries depends on the reposition option for the
                        // node's type; nodes of any other type keep the visibility these entries
                        // already had.
                        case RibbonItemTreeNodeType.ToolNode:
                            tools["MoveUp"].InstanceProps.Visible = tools["MoveDown"].InstanceProps.Visible =
                                Utilities.ConvertBoolToDefaultableBoolean(lastMouseNode.IsAllowed(StockItemModificationOption.AllowToolReposition));
                            break;

                        // Tab nodes are governed by the tab reposition option.
                        case RibbonItemTreeNodeType.RibbonTabNode:
                            tools["MoveUp"].InstanceProps.Visible = tools["MoveDown"].InstanceProps.Visible =
                                Utilities.ConvertBoolToDefaultableBoolean(lastMouseNode.IsAllowed(StockItemModificationOption.AllowTabReposition));
                            break;

                        // Group nodes are governed by the group reposition option.
                        case RibbonItemTreeNodeType.RibbonGroupNode:
                            tools["MoveUp"].InstanceProps.Visible = tools["MoveDown"].InstanceProps.Visible =
                                Utilities.ConvertBoolToDefaultableBoolean( lastMouseNode.IsAllowed(StockItemModificationOption.AllowGroupReposition));
                            break;
                    }                    

                    break;
                }
                // Opening the reset drop-down moves focus to its button.
                case "ResetDropDown":
                {
                    this.btnReset.Select();
                    break;
                }
                default:
                    break;
            }
        }

        #endregion OnContextMenuManagerBeforeToolDropdown

        #region OnContextMenuManagerToolClick

        /// <summary>
        /// Provides the handler to the ToolClick event of the context manager
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnContextMenuManagerToolClick(ToolClickEventArgs e)
        {
            // Set by OnContextMenuManagerBeforeToolDropdown; the item actions below assume the
            // menu was opened through it.
            RibbonItemTreeNodeBase lastMouseNode = this.beforeDropDownNode as RibbonItemTreeNodeBase;

            switch (e.Tool.Key)
            {
                case "Modify":
                {
                    // The node performs the action on its ribbon item itself.
                    lastMouseNode.PerformAction(RibbonItemAction.Modify);
                    break;
                }
                case "Hide":
                {
                    lastMouseNode.PerformAction(RibbonItemAction.Hide);
                    break;
                }
                case "Show":
                {
                    lastMouseNode.PerformAction(RibbonItemAction.Show);
                    break;
                }
                case "Remove":
                {
                    lastMouseNode.PerformAction(RibbonItemAction.Remove);
                    break;
                }
                case "MoveUp":
                {
                    // MoveItem applies the same move as the Up button of the layout view.
                    MoveItem(lastMouseNode, Direction.Up);                    
                    break;
                }
                case "MoveDown":
                {
                    MoveItem(lastMouseNode, Direction.Down);
                    break;
                }
                case "ResetRibbon":
                {
                    // The reset doesn't use the node; it asks for confirmation and then rebuilds
                    // everything.
                    this.ResetRibbon();
                    break;
                }
                default:
                    break;
            }
        }
        #endregion OnContextMenuManagerToolClick

        #region PopulateRibbonLayoutView

        /// <summary>
        /// Populates the Treeview for Ribbon Layout
        /// </summary>
        /// <param name="manager"></param>
        protected void PopulateRibbonLayoutView(UltraToolbarsManager manager, AvailableItemsType itemsType, bool refreshMerge)
        {
            // Clear the nodes
            this.treeRibbonLayoutView.Nodes.Clear();

            // Null check
            if (manager == null) return;

            // Reset the current MDI child manager to avoid build up of tools
            if (refreshMerge)
            {
                // Setting the active child manager to null and back, without notification,
                // re-applies the merge, so tools merged earlier are not stacked up again.
                UltraToolbarsManager childManager = this.ToolbarsManager.ActiveMdiChildManager;

                if (childManager != null)
                {
                    this.ToolbarsManager.InternalSetActiveMdiChildManager(null, false);
                    this.ToolbarsManager.InternalSetActiveMdiChildManager(childManager, false);
                }
            }

            // Populate the tree
            this.PopulateTree(manager, itemsType, this.treeRibbonLayoutView, true);
        }

        #endregion PopulateRibbonLayoutView

        #region PostToolbarsManagerHookup

        /// <summary>
        /// Derived classes can override this method to provide provide additional behavior 
        /// after the ToolbarsManager property is set and events are hooked up.
        /// </summary>
        protected virtual void PostToolbarsManagerHookup()
        {
            // Hook up the events for the toolbar manager
            this.ToolbarsManager.Restored += new EventHandler(this.ToolbarsManager_Restored);
            // Both events lead to Initialize, so the control is rebuilt whenever the manager
            // restores or finishes loading its settings.
            this.ToolbarsManager.LoadHelperComplete += new EventHandler(this.ToolbarsManager_LoadHelperComplete);
        }

        #endregion PostToolbarsManagerHookup

        #region SynchronizeControlsEnabledState

        /// <summary>
        /// Sysnchronizes the buttons enabled state based on the conditions.
        /// </summary>
        protected virtual void SynchronizeControlsEnabledState()
        {
            // While suspended, the request is only noted; MoveItem runs the synchronization once
            // in its finally block.
            if (this.suspendSynchronization)
            {
                this.shouldSynchronize = true;
                return;
            }

            // Either selection may be null; GetNextPosition and CanItemBeAdded receive the value
            // unchecked.
            RibbonItemTreeNodeBase layoutNode = this.SelectedNodeRibbonLayoutView;

            // The available selection only matters for the Add button.
            RibbonItemTreeNodeBase availableNode = this.SelectedNodeAvailableItemView;
            
            // Expand collapse all link
            if (this.treeAvailableItemView.Nodes.Count == 0)
                this.llCollapseAllLeft.Enabled = false;
            else if (this.treeAvailableItemView.Nodes[0] is ContextualNode == false)
                this.llCollapseAllLeft.Enabled = false;
            else
            {
                // We only need to check the nodes in the nested collection
                bool expandedNodesFound = false;
                
                // In the tab views the roots are contextual nodes, so the collapse link is enabled
                // only while some second-level node is expanded and has visible children; a
                // command list or an empty tree disables it.
                foreach (UltraTreeNode rootNode in this.treeAvailableItemView.Nodes)
                {
                    foreach (UltraTreeNode node in rootNode.Nodes)
                        if (node.Expanded && node.HasVisibleNodes)
                        {
                            expandedNodesFound = true;
                            break;
                        }

                    if (expandedNodesFound)
                        break;
                }

                this.llCollapseAllLeft.Enabled = expandedNodesFound;
            }
            // The base GetNextPosition throws NotSupportedException, so derived controls must
            // override it before this method runs, for example during PopulateTree.
            this.btnMoveUp.Enabled = this.GetNextPosition(layoutNode, Direction.Up) != null;
            this.btnMoveDown.Enabled = this.GetNextPosition(layoutNode, Direction.Down) != null;

            // Enabled only when the derived CanItemBeAdded accepts the current pair of selections.
            this.btnAdd.Enabled = this.CanSelectedAvailableItemBeAdded;

            // Reset the flag
            this.shouldSynchronize = false;
        }

        #endregion SynchronizeControlsEnabledState

        #region UnHookToolbarsManager

        /// <summary>
        /// Removes the added events from the toolabrs manager and related objects
        /// </summary>
        protected virtual void UnHookToolbarsManager()
        {
            // The panel is disabled first, so nothing can be edited while no manager is hooked.
            this.bgPanel.Enabled = false;

            // These removals mirror the subscriptions in PostToolbarsManagerHookup; a derived
            // control that adds handlers there needs to remove them here.
            this.ToolbarsManager.Restored -= this.ToolbarsManager_Restored;
            this.ToolbarsManager.LoadHelperComplete -= this.ToolbarsManager_LoadHelperComplete;
        }

        #endregion UnHookToolbarsManager

        #endregion Protected Methods

        #region Private Methods

        #region CreateDefaultToolbarsManager

        /// <summary>
        /// Recreates the default toolbars manager from the restore point of the specified manager
        /// </summary>
        /// <param name="manager"></param>
        private void CreateDefaultToolbarsManager(UltraToolbarsManager manager)
        {
            // The previous copy and its copied MDI child are disposed before the new copy is made;
            // the child is detached after disposal so the copy no longer refers to it.
            if (this.defaultToolbarsManager != null)
            {
                UltraToolbarsManager child = this.defaultToolbarsManager.ActiveMdiChildManager;
                if (child != null)
                {
                    child.Dispose();
                    this.defaultToolbarsManager.InternalSetActiveMdiChildManager(null, false);
                }

                this.defaultToolbarsManager.Dispose();
                this.defaultToolbarsManager = null;
            }

            // The new copy is built from the live manager's restore point, so it holds the ribbon
            // as it was before customization.
            this.defaultToolbarsManager = this.CreateRestoredToolbarsManager(manager);
            // The restore-point copy is never the custom-view copy.
            this.isDefaultToolbarsManagerForCustom = false;
        }

        #endregion CreateDefaultToolbarsManager

        #region DisposeDragDropIndicatorManager

        private void DisposeDragDropIndicatorManager()
        {
            // The indicators are hidden before disposal so nothing stays on screen, and the field
            // is cleared so IsDragging turns false.
            if (this.dragDropIndicatorManager != null)
            {
                this.dragDropIndicatorManager.HideDragIndicator();
                this.dragDropIndicatorManager.Dispose();
                this.dragDropIndicatorManager = null;
            }
        }

        #endregion DisposeDragDropIndicatorManager

        #region InitializeStrings

        /// <summary>
        /// Assigns the localized texts to the controls and tools
        /// </summary>
        private void InitializeStrings()
        {
            // Captions of the labels, buttons and links come from localized resources keyed by
            // control.
            this.lblImportExport.Text = SR.GetString("CustomizationControlBase_LabelImportExport_Text");
            this.lblReset.Text = SR.GetString("CustomizationControlBase_LabelReset_Text");
            this.btnReset.Text = SR.GetString("CustomizationControlBase_ButtonReset_Text");
            this.llCollapseAllLeft.Text = SR.GetString("CustomizationControlBase_Link_CollapseAll");
            this.btnExport.Text = SR.GetString("CustomizationControlBase_ButtonExport_Text");
            this.btnImport.Text = SR.GetString("CustomizationControlBase_ButtonImport_Text");
            this.gbLeft.Text = SR.GetString("CustomizationControlBase_Header_ChooseCommands");

            // Each key must name a tool of the context menu manager; its caption comes from the
            // resource named "CustomizationControlBase_Tool_" plus the key, such as
            // "CustomizationControlBase_Tool_MoveUp".
            string[] toolKeys = new string[] { "NewTab", "NewGroup", "Modify", "Show", "Hide", "Remove", "MoveUp", "MoveDown", "MoveTo", "ResetTab", "ResetRibbon", "ResetQAT" };

            ToolsCollectionBase tools = this.ContextMenuManager.Tools;
            foreach (string toolKey in toolKeys)
                tools[toolKey].SharedProps.Caption = SR.GetString("CustomizationControlBase_Tool_" + toolKey);

            // The reset drop-down's entries get instance captions, which take precedence over the
            // shared captions set above.
            PopupMenuTool resetDropDown = tools["ResetDropDown"] as PopupMenuTool;
            resetDropDown.Tools["ResetQAT"].InstanceProps.Caption = SR.GetString("CustomizationControlBase_Tool_ResetDropDown_ResetQAT");
            resetDropDown.Tools["ResetSelectedTab"].InstanceProps.Caption = SR.GetString("CustomizationControlBase_Tool_ResetDropDown_ResetSelectedTab");
            resetDropDown.Tools["ResetRibbon"].InstanceProps.Caption = SR.GetString("CustomizationControlBase_Tool_ResetDropDown_ResetRibbon");
        }

        #endregion InitializeStrings

        #region ModifyRootLevelOverride

        /// <summary>
        /// Applies the root level appearance of the tree for the tab based views
        /// </summary>
        private void ModifyRootLevelOverride(UltraTree tree, AvailableItemsType itemsType)
        {
            // The previous root-level settings are cleared first, so switching from a tab view to
            // a command list drops the dark root rows.
            tree.Nodes.ResetOverride();

            // Only views whose roots are headings get the taller dark gray root rows.
            if (itemsType == AvailableItemsType.AllTabs ||
                itemsType == AvailableItemsType.MainTabs ||
                itemsType == AvailableItemsType.ToolTabs ||
                itemsType == AvailableItemsType.CustomTabsAndGroups)
            {
                // ROOT_NODE_HEIGHT replaces the image-based height for root rows only.
                tree.Nodes.Override.ItemHeight = ROOT_NODE_HEIGHT;
                tree.Nodes.Override.NodeAppearance.BackColor = Color.DarkGray;
            }
        }

        #endregion ModifyRootLevelOverride

        #region MoveItem

        /// <summary>
        /// Moves the specified node and its underlying ribbon item one position in the given direction
        /// </summary>
        private void MoveItem(RibbonItemTreeNodeBase node, Direction direction)
        {
            // The earlier suspension state is saved so a move started while already suspended
            // doesn't end the outer suspension.
            bool wasSynchronizationSuspended = this.suspendSynchronization;

            try
            {
                // Button-state updates are deferred until all ribbon and tree changes of this move
                // are finished.
                this.suspendSynchronization = true;

                // The derived GetNextPosition supplies the target collection and index; null means
                // the node can't move in that direction.
                RibbonItemNodePositionInfo positionInfo = this.GetNextPosition(node, direction);
                // Returning here still passes through the finally block, which restores the
                // suspension and runs any pending synchronization.
                if (positionInfo == null)
                    return;

                int newIndex = positionInfo.NewPositionIndex;
                TreeNodesCollection newParentNodes = positionInfo.NewParentNodesCollection;

                // The ribbon object is updated first and the tree node is repositioned afterwards.
                switch (node.RibbonItemNodeType)
                {
                    case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        RibbonTabNode tabNode = node as RibbonTabNode;
                        // Contextual ancestors of the old and new positions are compared to see
                        // whether the tab changes contextual tab group.
                        ContextualNode oldContextualNode = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;
                        ContextualNode newContextualNode = Utilities.FindNodeOfType(positionInfo.NewParentNode, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;

                        // Move the tab between the contextual tab groups if needed
                        if (oldContextualNode != newContextualNode)
                        {
                            // The main tabs node has no contextual tab group, so only real groups
                            // lose or gain the tab.
                            if (!oldContextualNode.IsMainTabs)
                                oldContextualNode.ContextualTabGroup.Tabs.Remove(tabNode.Tab);

                            if (!newContextualNode.IsMainTabs)
                                newContextualNode.ContextualTabGroup.Tabs.Add(tabNode.Tab);
                        }

                        // The target tab is the one at newIndex in the new collection, or null
                        // when the index lies past the end.
                        RibbonTab targetTab = newIndex < newParentNodes.Count ? (newParentNodes[newIndex] as RibbonTabNode).Tab : null;
                        // Moving up places the tab before the target and moving down after it;
                        // with tabs T0, T1, T2, moving T2 up with newIndex 1 places it before T1.
                        RelativePosition relativePosition = direction == Direction.Up ? RelativePosition.Before : RelativePosition.After;
                        tabNode.Tab.Reposition(targetTab, relativePosition);
                        break;
                    }
                    case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        RibbonGroup group = ((RibbonGroupNode)node).Group;
                        RibbonTab oldTab = group.Tab;
                        // The new parent collection belongs to a tab node, whose tab receives the
                        // group.
                        RibbonTab newTab = ((RibbonTabNode)newParentNodes.ParentNode).Tab;

                        // Within one tab the group is removed and inserted again; for groups A, B,
                        // C, moving C up with newIndex 1 leaves A, B and then gives A, C, B.
                        if (oldTab == newTab)
                        {
                            oldTab.Groups.Remove(group);
                            oldTab.Groups.Insert(newIndex, group);
                        }
                        else
                        {
                            // Across tabs the group first leaves its old tab.
                            oldTab.Groups.Remove(group);

                            // Avoid a key conflict in the new tab
                            if (newTab.Groups.Exists(group.Key))
                                group.Key = Guid.NewGuid().ToString();

                            // The group is inserted at the same index its node will take in the
                            // new tab node.
                            newTab.Groups.Insert(newIndex, group);
                        }
                        break;
                    }
                    case RibbonItemTreeNodeType.ToolNode:
                    {
                        ToolBase tool = ((ToolNode)node).Tool;
                        // Tools of the Quick Access Toolbar are reordered within the toolbar,
                        // other tools within ribbon groups.
                        QuickAccessToolbar quickAccessToolbar = tool.OwningToolbarBase as QuickAccessToolbar;

                        if (quickAccessToolbar != null)
                        {
                            PopupRibbonGroupTool popupGroupTool = tool as PopupRibbonGroupTool;
                            if (popupGroupTool != null)
                            {
                                bool wasIgnoringNotifications = this.ignorePropChangeNotification;
                                try
                                {
                                    // Property change notifications are marked as ignored while
                                    // the popup group tool is removed and its group reinserts
                                    // itself.
                                    this.ignorePropChangeNotification = true;

                                    RibbonGroup underlyingGroup = popupGroupTool.Group.UnderlyingGroup;
                                    quickAccessToolbar.Tools.Remove(tool);
                                    // The underlying group creates its toolbar entry again at
                                    // newIndex instead of the old tool being reinserted.
                                    underlyingGroup.InsertIntoQuickAccessToolbar(newIndex);
                                }
                                finally
                                {
                                    // The previous notification flag comes back even if the move
                                    // throws.
                                    this.ignorePropChangeNotification = wasIgnoringNotifications;
                                }
                            }
                            else
                            {
                                quickAccessToolbar.Tools.Remove(tool);
                                // Ordinary toolbar tools are removed and inserted again at the new
                                // index.
                                quickAccessToolbar.Tools.InsertToolForRibbonCustomization(newIndex, tool, false, null);
                            }

                            // The node is rebound to whichever tool instance now sits at newIndex,
                            // since that may not be the instance that was removed.
                            node.SetContext(quickAccessToolbar.Tools[newIndex]);
                        }
                        else
                        {
                            RibbonGroup oldGroup = tool.OwningRibbonGroup;
                            // The new parent collection belongs to a group node, whose group
                            // receives the tool.
                            RibbonGroup newGroup = ((RibbonGroupNode)newParentNodes.ParentNode).Group;
                            // Holds the instance returned by the insert, which the node is bound
                            // to afterwards.
                            ToolBase insertedTool;

                            if (oldGroup == newGroup)
                            {
                                oldGroup.Tools.Remove(tool);
                                // Within one group the tool is removed and inserted at the new
                                // index.
                                insertedTool = oldGroup.Tools.InsertToolForRibbonCustomization(newIndex, tool, false, null);
                            }
                            else
                            {
                                oldGroup.Tools.Remove(tool);
                                // Across groups the tool leaves the old group and is inserted into
                                // the new one.
                                insertedTool = newGroup.Tools.InsertToolForRibbonCustomization(newIndex, tool, false, null);
                            }

                            // Menus are recreated so that their child nodes reflect the new instance
                            if (insertedTool is PopupMenuTool || insertedTool.UnderlyingTool is PopupMenuTool)
                            {
                                // A popup menu's child nodes refer to the old instance, so a whole
                                // new node is built for the inserted tool and put where the old
                                // one was.
                                RibbonItemTreeNodeBase oldNode = node;
                                node = this.CreateNodeForTool(insertedTool, true, null, true) as RibbonItemTreeNodeBase;
                                // The replacement keeps the old node's expansion state.
                                node.Expanded = oldNode.Expanded;

                                TreeNodesCollection oldParentNodes = oldNode.ParentNodesCollection;
                                int oldIndex = oldNode.Index;
                                bool wasOldNodeSelected = oldNode.Selected;

                                // The old node is removed and the new one inserted at the same
                                // index, keeping the selection, so the reposition below works on
                                // the replacement.
                                oldNode.Remove();
                                oldParentNodes.Insert(oldIndex, node);
                                node.Selected = wasOldNodeSelected;
                            }
                            else
                            {
                                // Other tools keep their node, which is rebound to the inserted
                                // instance.
                                node.SetContext(insertedTool);
                            }
                        }
                        break;
                    }
                }

                // Move the node itself and keep it selected and visible
                bool isSelected = node.Selected;
                // The tree node itself is moved to the same collection and index as the ribbon
                // item.
                node.Reposition(newParentNodes, newIndex);

                UltraTreeNode parentNode = node.Parent;
                // The new parent is expanded so the moved node stays visible.
                if (parentNode != null)
                    parentNode.Expanded = true;

                node.Selected = isSelected;
                // The moved node is scrolled into view and keeps its earlier selection state.
                node.BringIntoView();
            }
            finally
            {
                // The saved suspension state is restored even when the move throws.
                this.suspendSynchronization = wasSynchronizationSuspended;

                // A synchronization requested during the move runs once here, unless an outer
                // suspension is still in effect, in which case it only sets the flag again.
                if (this.shouldSynchronize)
                    this.SynchronizeControlsEnabledState();
            }
        }

        #endregion MoveItem

        #region PopulateAvailableItemsView

        /// <summary>
        /// Populates the Treeview for the available items
        /// </summary>
        private void PopulateAvailableItemsView(UltraToolbarsManager manager, AvailableItemsType itemsType)
        {
            // The tree is cleared before the null check, so a missing manager leaves it empty.
            this.treeAvailableItemView.Nodes.Clear();

            if (manager == null)
                return;

            // The available view is built in non-layout mode, which filters hidden and invalid
            // tools.
            this.PopulateTree(manager, itemsType, this.treeAvailableItemView, false);
        }

        #endregion PopulateAvailableItemsView

        #region PopulateChooseCommandsCombo

        /// <summary>
        /// Fills the drop down with the categories of items available in the specified manager
        /// </summary>
        private void PopulateChooseCommandsCombo(UltraToolbarsManager defaultManager)
        {
            // The current selection's stored type is kept so the same choice can be selected again
            // after rebuilding.
            object selectedType = this.cboAvailableItems.SelectedItem != null ? this.cboAvailableItems.SelectedItem.DataValue : null;
            // Falls back to the first entry when the previous choice is no longer offered.
            int selectedIndex = 0;

            this.cboAvailableItems.Items.Clear();

            // Every enum value is considered in enum order; the switch decides whether and how it
            // is offered.
            foreach (AvailableItemsType itemsType in Enum.GetValues(typeof(AvailableItemsType)))
            {
                string displayText = string.Empty;

                switch (itemsType)
                {
                    case AvailableItemsType.AllCommands:
                        displayText = SR.GetString("CustomizationControlBase_DropDown_AllCommands");
                        break;

                    case AvailableItemsType.PopularCommands:
                    {
                        // Only offer the popular commands if there are any
                        bool hasPopularCommands = false;

                        // Popular commands are offered only if at least one popular tool is
                        // visible in the customizer and valid for this control.
                        foreach (ToolBase tool in defaultManager.Tools)
                        {
                            if (tool.IsPopularCommand && tool.IsVisibleInCustomizer && this.IsToolTypeValid(tool))
                            {
                                hasPopularCommands = true;
                                break;
                            }
                        }

                        // Merged tools of an MDI-mergeable manager are checked only when the
                        // manager's own tools had no popular command.
                        if (!hasPopularCommands && defaultManager.MdiMergeable)
                        {
                            foreach (ToolBase tool in defaultManager.MergedTools)
                            {
                                if (tool.IsPopularCommand && tool.IsVisibleInCustomizer && this.IsToolTypeValid(tool))
                                {
                                    hasPopularCommands = true;
                                    break;
                                }
                            }
                        }

                        if (!hasPopularCommands)
                            continue;

                        displayText = SR.GetString("CustomizationControlBase_DropDown_PopularCommands");
                        break;
                    }

                    case AvailableItemsType.AllTabs:
                        displayText = SR.GetString("CustomizationControlBase_DropDown_AllTabs");
                        break;

                    case AvailableItemsType.MainTabs:
                        displayText = SR.GetString("CustomizationControlBase_DropDown_MainTabs");
                        break;

                    case AvailableItemsType.ToolTabs:
                        // Tool tabs are offered only when the ribbon has contextual tab groups to
                        // serialize.
                        if (!defaultManager.Ribbon.ShouldSerializeContextualTabGroups())
                            continue;

                        displayText = SR.GetString("CustomizationControlBase_DropDown_ToolTabs");
                        break;

                    case AvailableItemsType.ApplicationMenuCommands:
                        // Application menu commands require ShowApplicationMenuCommands and a file
                        // menu style other than Default.
                        if (!this.ShowApplicationMenuCommands || this.ResolveFileMenuStyle() == FileMenuStyle.Default)
                            continue;

                        // The ribbon's file menu button caption names the entry, with a localized
                        // fallback when that caption is empty.
                        displayText = defaultManager.Ribbon.FileMenuButtonCaptionResolved;
                        if (string.IsNullOrEmpty(displayText))
                            displayText = SR.GetString("CustomizationControlBase_DropDown_ApplicationMenu");

                        // The menu name is then placed into the localized "commands" format
                        // string.
                        displayText = SR.GetString("CustomizationControlBase_DropDown_Commands", displayText);
                        break;

                    case AvailableItemsType.CustomTabsAndGroups:
                        displayText = SR.GetString("CustomizationControlBase_DropDown_CustomTabsAndGroups");
                        break;

                    default:
                        // Values without a case, such as QAT, are never offered in the drop-down.
                        continue;
                }

                // The index is the entry count before adding, which is the new entry's position;
                // if AllTabs was selected and becomes the third entry added, index 2 is restored.
                if (itemsType.Equals(selectedType))
                    selectedIndex = this.cboAvailableItems.Items.Count;

                this.cboAvailableItems.Items.Add(new ValueListItem(itemsType, displayText));
            }

            // A change of selection here reaches cboAvailableItems_SelectionChanged, which
            // rebuilds the available items tree.
            this.cboAvailableItems.SelectedIndex = selectedIndex;
        }

        #endregion PopulateChooseCommandsCombo

        #region PopulateTree

        /// <summary>
        /// Fills the specified tree with the items of the manager for the given items type
        /// </summary>
        private void PopulateTree(UltraToolbarsManager manager, AvailableItemsType itemsType, UltraTree tree, bool isLayoutView)
        {
            // Root-level appearance is set per view before any node is added.
            this.ModifyRootLevelOverride(tree, itemsType);

            switch (itemsType)
            {
                case AvailableItemsType.PopularCommands:
                case AvailableItemsType.AllCommands:
                {
                    // Command lists are flat, so expansion indicators appear only for nodes that
                    // turn out to have children when expanded.
                    tree.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;

                    foreach (ToolBase tool in manager.Tools)
                    {
                        // In the popular view only popular tools pass; in the all-commands view
                        // every tool does.
                        if (itemsType != AvailableItemsType.PopularCommands || tool.IsPopularCommand)
                        {
                            // Tools must be visible in the customizer, valid for this control and
                            // visible in their shared properties.
                            if (tool.IsVisibleInCustomizer && this.IsToolTypeValid(tool) && tool.SharedProps.Visible)
                                tree.Nodes.Add(this.CreateNodeForTool(tool, false, tree.Nodes, isLayoutView));
                        }
                    }

                    // Include the tools merged in from the active mdi child
                    if (manager.MdiMergeable && manager.ActiveMdiChildManager != null)
                    {
                        // Merged tools are included only when the manager is MDI-mergeable and a
                        // child manager is active.
                        foreach (ToolBase tool in manager.MergedTools)
                        {
                            if (itemsType != AvailableItemsType.PopularCommands || tool.IsPopularCommand)
                            {
                                // Merged tools also need an underlying tool; IsToolTypeValid isn't
                                // consulted for them.
                                if (tool.IsVisibleInCustomizer && tool.SharedProps.Visible && tool.UnderlyingTool != null)
                                    tree.Nodes.Add(this.CreateNodeForTool(tool, false, tree.Nodes, isLayoutView));
                            }
                        }
                    }

                    // Command lists are sorted ascending with a comparer named for ignoring
                    // mnemonics.
                    tree.Nodes.Override.SortComparer = new NoMnemonicsTreeNodeSortComparer();
                    tree.Nodes.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
                    break;
                }
                case AvailableItemsType.ApplicationMenuCommands:
                {
                    tree.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;

                    // Collects the tool collections of the file menu style in use before the nodes
                    // are built.
                    List<ToolsCollection> toolsCollections = new List<ToolsCollection>();

                    switch (this.ResolveFileMenuStyle())
                    {
                        case FileMenuStyle.ApplicationMenu:
                        {
                            ApplicationMenu applicationMenu = manager.Ribbon.ApplicationMenu;

                            // The classic application menu contributes its left and right tool
                            // areas and its footer toolbar, each only when present.
                            if (applicationMenu.HasToolAreaLeft)
                                toolsCollections.Add(applicationMenu.ToolAreaLeft.Tools);

                            if (applicationMenu.HasToolAreaRight)
                                toolsCollections.Add(applicationMenu.ToolAreaRight.Tools);

                            if (applicationMenu.HasFooterToolbar)
                                toolsCollections.Add(applicationMenu.FooterToolbar.Tools);

                            break;
                        }
                        case FileMenuStyle.ApplicationMenu2010:
                        {
                            ApplicationMenu2010 applicationMenu2010 = manager.Ribbon.ApplicationMenu2010;

                            // The 2010 style contributes only its navigation menu, when present.
                            if (applicationMenu2010.HasNavigationMenu)
                                toolsCollections.Add(applicationMenu2010.NavigationMenu.Tools);

                            break;
                        }
                    }

                    foreach (ToolsCollection tools in toolsCollections)
                    {
                        foreach (ToolBase tool in tools)
                        {
                            // A tool whose key already has a node is skipped, so a tool shown in
                            // two areas appears once; MDI merge placeholders are accepted even
                            // when IsToolTypeValid rejects them.
                            if (tool.IsVisibleInCustomizer &&
                                (tool is MdiMergePlaceholderTool || this.IsToolTypeValid(tool)) &&
                                tool.SharedProps.Visible &&
                                !Utilities.ItemKeyExists(tree.Nodes, tool.Key))
                            {
                                // Menu tools are built recursively here, so their submenus show as
                                // children.
                                tree.Nodes.Add(this.CreateNodeForTool(tool, true, tree.Nodes, isLayoutView));
                            }
                        }
                    }

                    // These lists are sorted the same way as the command lists.
                    tree.Nodes.Override.SortComparer = new NoMnemonicsTreeNodeSortComparer();
                    tree.Nodes.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
                    break;
                }
                case AvailableItemsType.AllTabs:
                case AvailableItemsType.MainTabs:
                case AvailableItemsType.ToolTabs:
                {
                    ContextualNode mainTabsNode = null;
                    Dictionary<string, ContextualNode> contextualNodes = null;

                    // Tab views show indicators as soon as a node is displayed with children.
                    tree.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;

                    // In the layout view the root nodes are shown even if they have no tabs
                    if (isLayoutView)
                    {
                        // The main tabs heading is created up front in the layout view, even if no
                        // tab ends up under it.
                        if (itemsType != AvailableItemsType.ToolTabs)
                        {
                            mainTabsNode = new ContextualNode(null, this, isLayoutView);
                            mainTabsNode.Text = SR.GetString("CustomizationControlBase_TreeNode_MainTabs");
                            mainTabsNode.Expanded = true;
                        }

                        // Every contextual tab group gets a heading in the layout view, including
                        // groups with no tabs yet.
                        if (itemsType != AvailableItemsType.MainTabs)
                        {
                            foreach (ContextualTabGroup tabGroup in manager.Ribbon.ContextualTabGroups)
                            {
                                string groupKey = tabGroup.Key;

                                if (contextualNodes == null)
                                    contextualNodes = new Dictionary<string, ContextualNode>();

                                // Headings are keyed by group key, so a repeated key yields one
                                // heading.
                                if (!contextualNodes.ContainsKey(groupKey))
                                {
                                    ContextualNode contextualNode = new ContextualNode(tabGroup, this, isLayoutView);
                                    contextualNode.Text = tabGroup.Caption;
                                    contextualNode.Expanded = true;
                                    contextualNodes.Add(groupKey, contextualNode);
                                }
                            }
                        }
                    }

                    foreach (RibbonTab tab in manager.Ribbon.Tabs)
                    {
                        // Tabs hidden by MDI merging are left out of every tab view.
                        if (tab.IsHiddenByMdiMerge)
                            continue;

                        UltraTreeNode parentNode;

                        if (tab.ContextualTabGroup != null)
                        {
                            // Contextual tabs are skipped in the main tabs view.
                            if (itemsType == AvailableItemsType.MainTabs)
                                continue;

                            string groupKey = tab.ContextualTabGroup.Key;

                            if (contextualNodes == null)
                                contextualNodes = new Dictionary<string, ContextualNode>();

                            // In the available view a contextual heading is created only when the
                            // first tab of that group appears.
                            if (!contextualNodes.ContainsKey(groupKey))
                            {
                                ContextualNode contextualNode = new ContextualNode(tab.ContextualTabGroup, this, isLayoutView);
                                contextualNode.Text = tab.ContextualTabGroup.Caption;
                                contextualNode.Expanded = true;
                                contextualNodes.Add(groupKey, contextualNode);
                            }

                            parentNode = contextualNodes[groupKey];
                        }
                        else
                        {
                            // Main tabs are skipped in the tool tabs view.
                            if (itemsType == AvailableItemsType.ToolTabs)
                                continue;

                            // The main tabs heading is created on first use when it wasn't created
                            // up front.
                            if (mainTabsNode == null)
                            {
                                mainTabsNode = new ContextualNode(null, this, isLayoutView);
                                mainTabsNode.Text = SR.GetString("CustomizationControlBase_TreeNode_MainTabs");
                                mainTabsNode.Expanded = true;
                            }

                            parentNode = mainTabsNode;
                        }

                        // Each tab node brings its group and tool nodes with it.
                        RibbonTabNode tabNode = this.CreateTabNode(tab, isLayoutView);
                        parentNode.Nodes.Add(tabNode);

                        // Expand the selected tab in the layout view
                        if (isLayoutView && !manager.Ribbon.IsMinimized && manager.Ribbon.SelectedTab == tab)
                            tabNode.Expanded = true;
                    }

                    // The main tabs heading is added before the contextual headings.
                    if (mainTabsNode != null)
                        tree.Nodes.Add(mainTabsNode);

                    if (contextualNodes != null)
                    {
                        foreach (UltraTreeNode contextualNode in contextualNodes.Values)
                            tree.Nodes.Add(contextualNode);
                    }

                    // Sorting is switched off so tabs keep their ribbon order.
                    tree.Nodes.Override.SortComparer = null;
                    tree.Nodes.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Default;
                    break;
                }
                case AvailableItemsType.QAT:
                {
                    // Quick Access Toolbar tools are always built in layout mode, without
                    // children.
                    foreach (ToolBase tool in manager.Ribbon.QuickAccessToolbar.Tools)
                        tree.Nodes.Add(this.CreateNodeForTool(tool, false, tree.Nodes, true));

                    break;
                }
                case AvailableItemsType.CustomTabsAndGroups:
                {
                    // The custom view has two fixed headings, built in non-layout mode.
                    ContextualNode customTabsNode = new ContextualNode(null, this, false);
                    customTabsNode.Text = SR.GetString("CustomizationControlBase_TreeNode_CustomTabs");
                    customTabsNode.Expanded = true;
                    tree.Nodes.Add(customTabsNode);

                    ContextualNode customGroupsNode = new ContextualNode(null, this, false);
                    customGroupsNode.Text = SR.GetString("CustomizationControlBase_TreeNode_CustomGroups");
                    customGroupsNode.Expanded = true;
                    // Custom group nodes are bold and show indicators only when expanding finds
                    // children.
                    customGroupsNode.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
                    customGroupsNode.Nodes.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                    tree.Nodes.Add(customGroupsNode);

                    foreach (RibbonTab tab in manager.Ribbon.Tabs)
                    {
                        // Only tabs that are not stock items are listed under the custom tabs
                        // heading, and they start expanded.
                        if (!tab.IsStockItem)
                        {
                            RibbonTabNode tabNode = this.CreateTabNode(tab, false);
                            customTabsNode.Nodes.Add(tabNode);
                            tabNode.Expanded = true;
                        }

                        // Custom groups are collected from every tab, stock tabs included.
                        foreach (RibbonGroup group in tab.Groups)
                        {
                            if (!group.IsStockItem)
                                customGroupsNode.Nodes.Add(this.CreateGroupNode(group, false));
                        }
                    }

                    break;
                }
            }

            // Button states are refreshed after every rebuild of either tree.
            this.SynchronizeControlsEnabledState();
        }

        #endregion PopulateTree

        #region ResetRibbon

        /// <summary>
        /// Asks for confirmation and restores the ribbon to its original state
        /// </summary>
        private void ResetRibbon()
        {
            using (UltraMessageBoxInfo msgInfo = new UltraMessageBoxInfo())
            {
                msgInfo.Icon = MessageBoxIcon.Exclamation;
                msgInfo.Caption = SR.GetString("CustomizationControlBase_MessageBox_Reset_Caption");
                msgInfo.Text = SR.GetString("CustomizationControlBase_MessageBox_Reset_Text");
                msgInfo.Buttons = MessageBoxButtons.YesNo;

                // Nothing changes unless the user answers Yes.
                if (this.messageBoxManager.ShowMessageBox(msgInfo) == DialogResult.Yes)
                {
                    // The live manager returns to its restore point, and Initialize then rebuilds
                    // the private copy and both views.
                    this.ToolbarsManager.Restore();
                    this.Initialize(this.ToolbarsManager);
                }
            }
        }

        #endregion ResetRibbon

        #region ResizeGroupBoxHeader

        /// <summary>
        /// Sizes the group box to the height of its header
        /// </summary>
        private void ResizeGroupBoxHeader(UltraGroupBox groupBox)
        {
            // The header element is searched among the box's descendant elements; without one the
            // height is left as it is.
            GroupBoxHeaderUIElement headerElement = groupBox.UIElement.GetDescendant(typeof(GroupBoxHeaderUIElement)) as GroupBoxHeaderUIElement;

            if (headerElement != null)
                groupBox.Height = headerElement.Rect.Height + 3;
        }

        #endregion ResizeGroupBoxHeader

        #region ResolveFileMenuStyle

        private FileMenuStyle ResolveFileMenuStyle()
        {
            // The style is resolved from the live manager, not from the private copy.
            return Utilities.ResolveFileMenuStyle(this.ToolbarsManager);
        }

        #endregion ResolveFileMenuStyle

        #region VerifySingleInstanceTools

        /// <summary>
        /// Checks whether the tools of the specified node may be added another time and
        /// asks the user how to proceed if some of them may not.
        /// </summary>
        private bool VerifySingleInstanceTools(RibbonItemTreeNodeBase dragNode, out List<string> failureToolKeys)
        {
            // Names for the message are collected alongside the keys passed back to the caller.
            List<string> failureToolNames = new List<string>();
            failureToolKeys = new List<string>();

            // Every tool node under the dragged node counts, so a group or tab checks all of its
            // tools.
            IList<ToolNode> toolNodes = Utilities.GetToolNodes(dragNode);
            RootToolsCollection rootTools = this.ToolbarsManager.Tools;

            foreach (ToolNode toolNode in toolNodes)
            {
                int index = rootTools.IndexOf(toolNode.ItemKey);
                // Tools not found among the live manager's root tools are skipped.
                if (index < 0)
                    continue;

                ToolBase tool = rootTools[index];
                // A tool fails when it disallows multiple instances and already has an instance
                // placed somewhere.
                if (!tool.AllowMultipleInstancesResolved && tool.SharedProps.ToolInstances.Count > 0)
                {
                    failureToolKeys.Add(toolNode.ItemKey);
                    failureToolNames.Add(toolNode.Text);
                }
            }

            int failureCount = failureToolKeys.Count;
            if (failureCount > 0)
            {
                using (UltraMessageBoxInfo msgInfo = new UltraMessageBoxInfo())
                {
                    // A single tool cannot be added at all
                    if (dragNode.RibbonItemNodeType == RibbonItemTreeNodeType.ToolNode)
                    {
                        msgInfo.Caption = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_TitleError");
                        msgInfo.Icon = MessageBoxIcon.Error;
                        msgInfo.TextFormatted = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_OneTool", failureToolNames[0], string.Empty);
                        this.messageBoxManager.ShowMessageBox(msgInfo);
                        return false;
                    }

                    // Otherwise ask whether to continue without the failing tools
                    msgInfo.Caption = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_TitleWarning");
                    string continueText = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_Continue");

                    // Several failures are listed one per tool, each formatted by its own resource
                    // string.
                    if (failureCount > 1)
                    {
                        StringBuilder toolList = new StringBuilder();
                        foreach (string toolName in failureToolNames)
                            toolList.Append(SR.GetString("CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part2", toolName));

                        msgInfo.TextFormatted = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_MultipleTools_Part1", toolList.ToString(), continueText);
                    }
                    else
                    {
                        // A single failure inside a larger item uses the one-tool message with the
                        // continue question appended.
                        msgInfo.TextFormatted = SR.GetString("CustomizationControlBase_MultipleInstancesWarning_OneTool", failureToolNames[0], continueText);
                    }

                    msgInfo.Icon = MessageBoxIcon.Exclamation;
                    msgInfo.Buttons = MessageBoxButtons.YesNo;

                    // Any answer but Yes aborts the add; Yes lets it continue, and the failing
                    // keys in failureToolKeys are passed on to AddItem.
                    if (this.messageBoxManager.ShowMessageBox(msgInfo) != DialogResult.Yes)
                        return false;
                }
            }

            // Reached when nothing failed or the user chose to continue.
            return true;
        }

        #endregion VerifySingleInstanceTools

        #endregion Private Methods

        #region Internal/Private Methods

        #region AddItem

        /// <summary>
        /// Overidden in deriving controls. Adds the selected available tool to the treeview after evaluating all normal criterias.
        /// </summary>
        /// <param name="selectedAvailableNode"></param>
        /// <param name="selectedLayoutNode"></param>
        /// <param name="isCopy"></param>
        /// <param name="topHalfOfNode"></param>
        /// <param name="excludedToolKeys"></param>
        internal virtual void AddItem(RibbonItemTreeNodeBase selectedAvailableNode, RibbonItemTreeNodeBase selectedLayoutNode, bool isCopy, bool topHalfOfNode, List<string> excludedToolKeys)
        {
        }
        #endregion AddItem

        #region CanItemBeAdded

        /// <summary>
        /// Determines whether the selected available item can be added
        /// </summary>
        /// <param name="dragNode"></param>
        /// <param name="dropNode"></param>
        internal virtual bool CanItemBeAdded(RibbonItemTreeNodeBase dragNode, RibbonItemTreeNodeBase dropNode)
        {
            // Refuses everything in the base class; derived controls supply the real rule, which
            // also enables the Add button.
            return false;
        }

        #endregion CanItemBeAdded

        #region CanItemBeMoved

        /// <summary>
        /// Determines whether the selected node can be moved with in the same collection
        /// </summary>
        /// <param name="nodeToBeMoved"></param>
        /// <returns></returns>
        internal bool CanNodeBeMovedWithinCollection(RibbonItemTreeNodeBase nodeToBeMoved, Direction direction, out int newIndex)
        {
            // -1 stays when no valid sibling exists in that direction.
            newIndex = -1;

            // Up searches the previous siblings and down the following ones.
            NodePosition position = (direction == Direction.Up) ? NodePosition.Previous : NodePosition.Next;
            RibbonItemTreeNodeBase sibling = nodeToBeMoved.GetSibling(position) as RibbonItemTreeNodeBase;
            while (sibling != null)
            {
                // NewGroupNode placeholders and merge-hidden siblings are skipped; if a node at
                // index 3 moves up past a hidden sibling at 2, newIndex becomes 1.
                if (sibling.RibbonItemNodeType != RibbonItemTreeNodeType.NewGroupNode && !sibling.IsHiddenDueToMerge)
                {
                    newIndex = sibling.Index;
                    break;
                }

                sibling = sibling.GetSibling(position) as RibbonItemTreeNodeBase;
            }

            // True only when a usable sibling position was found.
            return (newIndex >= 0);
        }

        #endregion CanItemBeMoved

        #region CreateGroupNode

        /// <summary>
        /// Function to create a new group node agianst a group
        /// </summary>
        /// <param name="group"></param>
        internal RibbonGroupNode CreateGroupNode(RibbonGroup group, bool isLayoutView)
        {
            // The node shows the group's caption and stays hidden when the group is hidden by MDI
            // merging.
            RibbonGroupNode node = new RibbonGroupNode(group, this, isLayoutView);
            node.Text = group.Caption;

            node.Visible = node.IsHiddenDueToMerge == false;

            // Populate the tools
            foreach (ToolBase tool in group.Tools)
            {
                // The layout view lists every tool; the available view only visible tools with an
                // underlying tool.
                if (isLayoutView || (tool.IsVisibleInCustomizer && tool.SharedProps.Visible && tool.UnderlyingTool != null))
                {
                    // Tools must also be valid for this control or be MDI merge placeholders, and
                    // they are built recursively in nested mode.
                    if (this.IsToolTypeValid(tool) || tool is MdiMergePlaceholderTool)
                        node.Nodes.Add(this.CreateNodeForTool(tool, true, null, isLayoutView));
                }
            }

            return node;
        }

        #endregion CreateGroupNode

        #region CreateRestoredToolbarsManager

        internal UltraToolbarsManager CreateRestoredToolbarsManager(UltraToolbarsManager originalToolbarsManager)
        {
            // Copies from the restore point, giving the ribbon as it was before any customization.
            return CreateToolbarsManagerCopy(originalToolbarsManager, true);
        }

        #endregion CreateRestoredToolbarsManager

        #region CreateToolbarsManagerCopy

        internal UltraToolbarsManager CreateToolbarsManagerCopy(UltraToolbarsManager originalToolbarsManager, bool useRestorePoint)
        {
            // A null original yields null, which also ends the recursion for a missing child
            // manager.
            if (originalToolbarsManager == null)
                return null;

            // The copy is a fresh manager that belongs to whoever called this method.
            UltraToolbarsManager manager = new UltraToolbarsManager();

            // Set the properties related to UI
            manager.Office2007UICompatibility = originalToolbarsManager.Office2007UICompatibility;
            // Image lists and sizes are shared by reference so the copy's tools show the same
            // images.
            manager.ImageListLarge = originalToolbarsManager.ImageListLarge;
            manager.ImageListSmall = originalToolbarsManager.ImageListSmall;
            manager.ImageSizeLarge = originalToolbarsManager.ImageSizeLarge;
            manager.ImageSizeSmall = originalToolbarsManager.ImageSizeSmall;

            // Set this flag to true to avoid maintaining the max rows and tab count
            manager.RibbonCustomizationInProgress = true;

            // Save the mdi child manager
            UltraToolbarsManager child = originalToolbarsManager.ActiveMdiChildManager;
            
            // Restore the toolbar manager using the memory restore point
            if (useRestorePoint)
                originalToolbarsManager.Restore(manager);
            else
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    originalToolbarsManager.SaveAsBinary(ms, true);
                    // The stream is rewound because saving leaves its position at the end.
                    ms.Seek(0, SeekOrigin.Begin);
                    manager.LoadFromBinary(ms);
                }
            }

            // Restore the mdi child manager too
            if (child != null)
            {
                // The active MDI child manager is copied the same way and attached to the copy
                // without notification.
                UltraToolbarsManager restoredChild = CreateToolbarsManagerCopy(child, useRestorePoint);

                // This method is internal to the toolbar assembly.
                manager.InternalSetActiveMdiChildManager(restoredChild, false);
            }
             
            return manager;
        }

        #endregion CreateToolbarsManagerCopy

        #region CreateTabNode
        /// <summary>
        /// Creates a new RibbonTabNode for the specified tab.
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="isLayoutView"></param>
        /// <returns></returns>
        internal RibbonTabNode CreateTabNode(RibbonTab tab, bool isLayoutView)
        {
            // Creates the node without adding a custom group.
            return CreateTabNode(tab, isLayoutView, false);
        }
        /// <summary>
        /// Creates a new RibbonTabNode for the specified tab.
        /// If <paramref name="createCustomGroup"/> is true and the tab allows adding groups, 
        /// immediately performs the NewGroup action of the NewGroupNode.
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="isLayoutView"></param>
        /// <param name="createCustomGroup"></param>
        /// <returns></returns>
        internal RibbonTabNode CreateTabNode(RibbonTab tab, bool isLayoutView, bool createCustomGroup)
        {
            RibbonTabNode node = new RibbonTabNode(tab, this, isLayoutView);
            node.Text = tab.Caption;

            // The node shows the tab's caption and stays hidden when the tab is hidden by MDI
            // merging.
            node.Visible = node.IsHiddenDueToMerge == false;

            // Group nodes under a tab are shown in bold.
            node.Nodes.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;

            // Every group of the tab is added, each filling its own tool nodes.
            foreach (RibbonGroup group in tab.Groups)
            {
                RibbonGroupNode groupNode = CreateGroupNode(group, isLayoutView);
                node.Nodes.Add(groupNode);
            }


            // Add the new group node if the node is in layout view
            if (isLayoutView)
            {
                // The "new group" placeholder appears only in the layout view and only when groups
                // may be added to this tab; it comes after every real group.
                if (node.IsAllowed(StockItemModificationOption.AllowTabAddGroups))
                {
                    NewGroupNode newGroupNode = new NewGroupNode(tab, this);
                    node.Nodes.Add(newGroupNode);

                    // A new tab can start out with a custom group by running the placeholder's
                    // NewGroup action at once.
                    if (createCustomGroup)
                        newGroupNode.PerformAction(RibbonItemAction.NewGroup);
                }
            }

            return node;
        }

        #endregion CreateTabNode

        #region DragEnd

        internal void DragEnd()
        {
            // Removing the indicator manager is what ends IsDragging.
            this.DisposeDragDropIndicatorManager();
        }

        #endregion DragEnd

        #region DragMove

        internal void DragMove(Point mouseLocation)
        {
            // Mouse moves outside a drag are ignored.
            if (!this.IsDragging)
                return;

            // Subtracting the start offset keeps the grip point: with an offset of (20, 10) and
            // the mouse at (520, 340), the indicator goes to (500, 330).
            Point dragIndicatorLocation = new Point(mouseLocation.X - this.dragStartOffset.X, mouseLocation.Y - this.dragStartOffset.Y);

            // Since we're computing the dragIndicatorLocation as an offset from the mouse position, it almost
            // always changes, even if we haven't moved enough to notice a difference, so before setting
            // the indicator's position, we compare against the last location and only set it if it's changed
            if (this.dragDropIndicatorManager.IsDragIndicatorVisible && dragIndicatorLocation == this.lastDragIndicatorLocation)
                return;

            this.lastDragIndicatorLocation = dragIndicatorLocation;
            this.dragDropIndicatorManager.ShowDragIndicator(dragIndicatorLocation);
        }

        #endregion DragMove

        #region DragStart

        internal bool DragStart(UltraTreeNode treeNode)
        {
            // The node's current element supplies the image of the drag indicator.
            UIElement dragElement = treeNode.UIElement;

            UIElement[] dragElements = new UIElement[] { dragElement };

            // The indicator manager is tied to the layout tree and owned by this control until
            // DragEnd disposes it.
            this.dragDropIndicatorManager = new DragDropIndicatorManager(Point.Empty, dragElements, System.Windows.Forms.Orientation.Horizontal, this.treeRibbonLayoutView, 0.7);

            // The element's rect is in client coordinates of the tree - convert it to screen coordinates
            Point p = treeNode.Control.PointToScreen(dragElement.Rect.Location);

            // Stores how far the mouse lies from the element's corner; an element at (480, 290) on
            // screen with the mouse at (500, 300) gives an offset of (20, 10).
            this.dragStartOffset = new Point(System.Windows.Forms.Control.MousePosition.X - p.X, System.Windows.Forms.Control.MousePosition.Y - p.Y);

            // Always reports success; callers don't need the result.
            return true;
        }

        #endregion DragStart

        #region FindDropLocation

        /// <summary>
        /// Returns the drop location on the tree.
        /// </summary>
        /// <param name="positionInfo"></param>
        /// <returns></returns>
        private Point FindDropLocation(RibbonItemNodePositionInfo positionInfo)
        {
            // The index and collection come from the position computed by the derived
            // FindPositionInfo.
            int index = positionInfo.NewPositionIndex;
            TreeNodesCollection nodesCollection = positionInfo.NewParentNodesCollection;
            int count = nodesCollection.Count;
            UltraTree tree = nodesCollection.Control;
            // The loop repeats until a location has been found or one of the early returns is
            // taken.
            Point resultLocation = Point.Empty;
            UltraTreeNode resultNode = null;

            // Go until we find a valid location, we could encounter a hidden node along the way
            while (resultLocation.IsEmpty)
            {
                if (index == 0)
                {
                    // Index 0 at root level marks the top-left of the tree's client area.
                    if (positionInfo.NewParentNode == null)
                        return tree.PointToScreen(tree.ClientRectangle.Location);

                    // Index 0 in a child collection marks just below the parent node's row.
                    resultNode = positionInfo.NewParentNode;
                    resultNode.BringIntoView();

                    // Add the element's height since it is allowed to render beyond the client rectangle
                    Rectangle rect = resultNode.UIElement.Rect;
                    resultLocation = new Point(rect.X, rect.Bottom);
                }
                else if (count > index)
                {
                    resultNode = nodesCollection[index];

                    // A hidden node at the index moves the search one index on, which may pass the
                    // end and reach the last-visible branch.
                    if (!resultNode.Visible)
                        index++;
                    else
                    {
                        resultNode.BringIntoView();

                        Rectangle rect = resultNode.UIElement.Rect;
                        // A visible node at the index marks its top edge, where the insertion
                        // happens.
                        resultLocation = rect.Location;
                    }
                }
                else
                {
                    // Try to find the last visible node at the same level
                    int i = count - 1;
                    while (i > -1)
                    {
                        resultNode = nodesCollection[i];
                        if (!resultNode.Visible)
                            i--;
                        else
                        {
                            // Go to the last visible child node
                            resultNode = Utilities.GetLastVisibleNode(resultNode);

                            break;
                        }
                    }

                    // When no node of the collection is visible, the parent's row or the tree's
                    // top-left is used.
                    if (i < 0)
                    {
                        // There are no visible nodes in this collection
                        if (positionInfo.NewParentNode == null)
                            return tree.PointToScreen(tree.ClientRectangle.Location);

                        resultNode = positionInfo.NewParentNode;
                    }

                    resultNode.BringIntoView();

                    Rectangle rect = resultNode.UIElement.Rect;
                    // The marker sits at the bottom-left of the chosen row.
                    resultLocation = new Point(rect.X, rect.Bottom);
                }
            }

            // Convert the point to screen coordinates
            return tree.PointToScreen(resultLocation);
        }

        #endregion FindDropLocation

        #region FindPositionInfo

        /// <summary>
        /// Overriden in derived classes to calculate to find the position info
        /// </summary>
        /// <param name="nodeBeingPositioned"></param>
        /// <param name="dropNode"></param>
        /// <param name="allowDuplicates"></param>
        /// <param name="topHalfOfNode"></param>
        /// <returns></returns>
        internal virtual RibbonItemNodePositionInfo FindPositionInfo(RibbonItemTreeNodeBase nodeBeingPositioned, RibbonItemTreeNodeBase dropNode, bool allowDuplicates, bool topHalfOfNode)
        {
            // The base finds no position, so the layout tree refuses drops unless a derived
            // control overrides this.
            return null;
        }

        #endregion FindPositionInfo
        
        #region GetButtonImageFromResource

        /// <summary>
        /// Returns the image of the specified action that is being saved as embedded resource, colorized with the specified color
        /// </summary>
        /// <param name="actionType"></param>
        /// <returns></returns>
        internal Image GetButtonImageFromResource(RibbonItemAction actionType, System.Drawing.Color foreColor)
        {
            // Cache the images we load and check if they need to be reloaded due to a forecolor change
            Color oldColor;
            // Cached images are reused only for the same fore color.
            if (this.ColorizedImageColorDictionary.TryGetValue(actionType, out oldColor))
            {
                if (foreColor.Equals(oldColor))
                    return this.ColorizedImageDictionary[actionType].Clone() as Image;
                else
                {
                    // A new color discards the cached image and its entry before reloading; a
                    // Modify image cached in black and then asked for in red is reloaded and
                    // tinted red.
                    this.ColorizedImageColorDictionary[actionType] = Color.Empty;
                    this.ColorizedImageDictionary[actionType].Dispose();
                    this.ColorizedImageDictionary.Remove(actionType);
                }
            }

            // Assume Error
            string imageType = string.Empty;

            // Each supported action maps to an embedded image name; any other action returns null
            // without touching the cache.
            switch( actionType )
            {
                case RibbonItemAction.Modify:
                    imageType = "Images.RibbonButtonModify.png";
                    break;

                case RibbonItemAction.Remove:
                    imageType = "Images.RibbonButtonRemove.png";
                    break;

                case RibbonItemAction.Show:
                    imageType = "Images.RibbonButtonShow.png";
                    break;

                case RibbonItemAction.Hide:
                    imageType = "Images.RibbonButtonHide.png";
                    break;

                default:
                    return null;
            }

            Type ribbonTreeNodeType = typeof ( RibbonCustomizerTreeNodeButtonUIElement );
            // Resources are looked up in the namespace of the tree node button element's type.
            using (Stream stream = ribbonTreeNodeType.Module.Assembly.GetManifestResourceStream(ribbonTreeNodeType, imageType))
            {
                if (stream != null)
                {
                    // The loaded image is copied into a new bitmap, which is tinted or cached as
                    // it is.
                    Bitmap bitmap = new Bitmap ( Image.FromStream ( stream ) );

                    // Cache the images we load and colorize them as necessary
                    this.ColorizedImageDictionary[actionType] = (Image)(foreColor.IsEmpty ? bitmap : Infragistics.Win.Design.DesignerUtilities.ColorizeBitmap(bitmap, foreColor));
                    this.ColorizedImageColorDictionary[actionType] = foreColor;

                    // The cache keeps the tinted original, and a clone goes back to the caller.
                    return this.ColorizedImageDictionary[actionType].Clone() as Image;
                }
            }

            // Reached when the embedded resource is missing; nothing is cached in that case.
            return null;
        }

        #endregion GetButtonImageFromResource

        #region GetNextPosition

        /// <summary>
        /// Overidden in derived classes to find out the next position of the given node
        /// </summary>
        /// <param name="nodeToBeMoved"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        internal virtual RibbonItemNodePositionInfo GetNextPosition(RibbonItemTreeNodeBase nodeToBeMoved, Direction direction)
        {
            // The base refuses every move; derived controls must override this because the button
            // and menu updates call it.
            throw new NotSupportedException();
        }
        
        #endregion GetNextPosition

        #region IsAllowed

        /// <summary>
        /// Determines whether the specified modification action is allowed by the customization provider
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        internal bool IsAllowed(StockItemModificationOption option)
        {
            // Every bit of the option must be set, so a combined option passes only when all its
            // parts are allowed.
            return (this.stockItemModificationOptions & option) == option;
        }
        
        #endregion IsAllowed
        
        #region RefreshControlImages

		/// <summary>
		/// Refreshes the images of the buttons and labels
		/// </summary>
		internal virtual void RefreshControlImages()
		{
			// Images for the buttons

			object objValue;
			// The role is read once and reused for each cached style lookup below.
			Infragistics.Win.AppStyling.ComponentRole role = this.ComponentRole;

			// A cached style value is used when present; otherwise the role's property is read and
			// cached with the image list image as fallback.
			if (!StyleUtils.GetCachedPropertyVal(role, StyleUtils.CustomProperty.AddButtonImage, out objValue))
			{
				objValue = this.ComponentRole.GetProperty("AddButtonImage");

				objValue = StyleUtils.CachePropertyValue(role, StyleUtils.CustomProperty.AddButtonImage,
					objValue, null, null,
					imageList1.Images["ButtonAdd.png"]);
			}

			// The cast yields null when the resolved value isn't an image.
			this.btnAdd.Appearance.Image = objValue as Image;

			// Same lookup for the move down button, falling back to ButtonDown.png.
			if (!StyleUtils.GetCachedPropertyVal(role, StyleUtils.CustomProperty.MoveDownButtonImage, out objValue))
			{
				objValue = this.ComponentRole.GetProperty("MoveDownButtonImage");

				objValue = StyleUtils.CachePropertyValue(role, StyleUtils.CustomProperty.MoveDownButtonImage,
					objValue, null, null,
					imageList1.Images["ButtonDown.png"]);
			}

			this.btnMoveDown.Appearance.Image = objValue as Image;

			// Same lookup for the move up button, falling back to ButtonUp.png.
			if (!StyleUtils.GetCachedPropertyVal(role, StyleUtils.CustomProperty.MoveUpButtonImage, out objValue))
			{
				objValue = this.ComponentRole.GetProperty("MoveUpButtonImage");

				objValue = StyleUtils.CachePropertyValue(role, StyleUtils.CustomProperty.MoveUpButtonImage,
					objValue, null, null,
					imageList1.Images["ButtonUp.png"]);
			}

			this.btnMoveUp.Appearance.Image = objValue as Image;

			// Note: 'HeaderImage' is not defined in all AppStyling skins, so there is no fallback image
			if (!StyleUtils.GetCachedPropertyVal(role, StyleUtils.CustomProperty.HeaderImage, out objValue))
			{
				// The header image is read like the others but cached without a fallback.
				objValue = this.ComponentRole.GetProperty("HeaderImage");

				objValue = StyleUtils.CachePropertyValue(role, StyleUtils.CustomProperty.HeaderImage,
					objValue, null, null,
					null);
			}

			// Without a header image the label simply shows no image.
			Image headerImage = objValue as Image;
			this.lblHeader.Appearance.Image = headerImage;

			if (headerImage != null)
			{
				// Scale the header image down to at most 48 x 48
				Size imageMaximum = new Size(48, 48);
				// The scale that fits both limits is applied; a 96x64 image gives 0.5 horizontally
				// and 0.75 vertically, so 0.5 is used and the image shows at 48x32.
				SizeF imageSize = headerImage.Size;
				float horzScale = 1.0F;
				float vertScale = 1.0F;

				// Sides within the limit keep a factor of 1, so small images are never enlarged.
				if (imageSize.Width > imageMaximum.Width)
					horzScale = imageMaximum.Width / imageSize.Width;

				if (imageSize.Height > imageMaximum.Height)
					vertScale = imageMaximum.Height / imageSize.Height;

				float scale = Math.Min(horzScale, vertScale);

				imageSize = new SizeF(imageSize.Width * scale, imageSize.Height * scale);

				// The computed size is truncated to whole pixels by ToSize.
				this.lblHeader.ImageSize = imageSize.ToSize();
			}
		}

		#endregion RefreshControlImages

		#region ResolveAppearance

		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// The role of the control element is resolved first, if any.
			UIRole role = this.ControlUIElement.UIRoleResolved;

			ResolutionOrderInfo orderInfo = ComponentRole.GetResolutionOrderInfo(this.ComponentRole);

			// The style is consulted only when the component role's resolution order uses styles
			// before or after.
			if (role != null && (orderInfo.UseStyleBefore || orderInfo.UseStyleAfter))
				role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// When back color was requested and nothing has supplied it, the control's own back
			// color is used.
			if (!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor) &&
				 (requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appearance.BackColor = this.BackColor;

				// XOR clears the back color bit, which is known to be set here; BackColor |
				// ForeColor becomes ForeColor alone.
				requestedProps = requestedProps ^ AppearancePropFlags.BackColor;
			}
		}

		#endregion ResolveAppearance

		#region SpecifyCreationFilter
		/// <summary>
		/// Sets the filter on all the controls in the customization control elements
		/// </summary>
		/// <param name="creationFilter"></param>
        internal virtual void SpecifyCreationFilter(IUIElementCreationFilter creationFilter)
        {
            // The trees use the internal filter, which passes on to the user's filter
            this.InternalUIFilter.UserCreationFilter = creationFilter;

            // The trees keep the internal filter, which forwards to the user filter assigned
            // above, and every other child gets the user filter directly.
            this.btnAdd.CreationFilter = creationFilter;
            this.btnExport.CreationFilter = creationFilter;
            this.btnImport.CreationFilter = creationFilter;
            this.btnMoveDown.CreationFilter = creationFilter;
            this.btnMoveUp.CreationFilter = creationFilter;
            this.btnReset.CreationFilter = creationFilter;
            this.cboAvailableItems.CreationFilter = creationFilter;
            this.contextMenuManager.CreationFilter = creationFilter;
            this.gbBottom.CreationFilter = creationFilter;
            this.gbLeft.CreationFilter = creationFilter;
            this.gbRight.CreationFilter = creationFilter;
            this.lblHeader.CreationFilter = creationFilter;
            this.bgPanel.CreationFilter = creationFilter;
            this.messageBoxManager.CreationFilter = creationFilter;
            this.lblImportExport.CreationFilter = creationFilter;
            this.lblReset.CreationFilter = creationFilter;
        }
        #endregion SpecifyCreationFilter

        #region SpecifyCursorFilter
        /// <summary>
        /// Sets the filter on all the controls in the customization control elements
        /// </summary>
        /// <param name="cursorFilter"></param>
        internal virtual void SpecifyCursorFilter(IUIElementCursorFilter cursorFilter)
        {
            // Cursor filters go directly to every child, the trees included, since the internal
            // filter only takes creation and draw filters.
            this.btnAdd.CursorFilter = cursorFilter;
            this.btnExport.CursorFilter = cursorFilter;
            this.btnImport.CursorFilter = cursorFilter;
            this.btnMoveDown.CursorFilter = cursorFilter;
            this.btnMoveUp.CursorFilter = cursorFilter;
            this.btnReset.CursorFilter = cursorFilter;
            this.cboAvailableItems.CursorFilter = cursorFilter;
            this.contextMenuManager.CursorFilter = cursorFilter;
            this.gbBottom.CursorFilter = cursorFilter;
            this.gbLeft.CursorFilter = cursorFilter;
            this.gbRight.CursorFilter = cursorFilter;
            this.lblHeader.CursorFilter = cursorFilter;
            this.lblImportExport.CursorFilter = cursorFilter;
            this.lblReset.CursorFilter = cursorFilter;
            this.bgPanel.CursorFilter = cursorFilter;
            this.messageBoxManager.CursorFilter = cursorFilter;
            this.treeAvailableItemView.CursorFilter = cursorFilter;
            this.treeRibbonLayoutView.CursorFilter = cursorFilter;
        }
        #endregion SpecifyCursorFilter

        #region SpecifyDrawFilter
        /// <summary>
        /// Sets the filter on all the controls in the customization control elements
        /// </summary>
        /// <param name="drawFilter"></param>
        internal virtual void SpecifyDrawFilter(IUIElementDrawFilter drawFilter)
        {
            // The trees use the internal filter, which passes on to the user's filter
            this.InternalUIFilter.UserDrawFilter = drawFilter;

            // As with creation filters, every child except the trees gets the user's draw filter
            // directly.
            this.btnAdd.DrawFilter = drawFilter;
            this.btnExport.DrawFilter = drawFilter;
            this.btnImport.DrawFilter = drawFilter;
            this.btnMoveDown.DrawFilter = drawFilter;
            this.btnMoveUp.DrawFilter = drawFilter;
            this.btnReset.DrawFilter = drawFilter;
            this.cboAvailableItems.DrawFilter = drawFilter;
            this.contextMenuManager.DrawFilter = drawFilter;
            this.gbBottom.DrawFilter = drawFilter;
            this.gbLeft.DrawFilter = drawFilter;
            this.gbRight.DrawFilter = drawFilter;
            this.lblHeader.DrawFilter = drawFilter;
            this.bgPanel.DrawFilter = drawFilter;
            this.messageBoxManager.DrawFilter = drawFilter;
            this.lblImportExport.DrawFilter = drawFilter;
            this.lblReset.DrawFilter = drawFilter;
        }
        #endregion SpecifyDrawFilter

        #region SynchronizeAppStyling

		/// <summary>
		/// Synchronizes the appstyling settings for this control and its children
		/// </summary>
		internal virtual void SynchronizeAppStyling(
			string styleLibraryName,
			string styleSetName,
			bool useAppStyling)
		{
			// With app styling the styler takes settings from the containing custom control;
			// without it, styling is turned off and style settings are suppressed.
			this.inboxControlStyler1.ApplyAppStyling = useAppStyling ? Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.FromContainingCustomControl : Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.OffAndSuppressStyleSettings;
			this.inboxControlStyler1.DefaultStyleLibraryName = styleLibraryName;
			this.inboxControlStyler1.DefaultStyleSetName = styleSetName;

			// The same settings are pushed to the component roles of the child controls.
			StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(this, useAppStyling, styleSetName, true, styleLibraryName);
		}

		#endregion SynchronizeAppStyling

		#endregion Internal/Private Methods
		#endregion Methods
		#region Event Handlers

		#region Button Events

		#region btnAdd_Click
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Moves focus to the Add button so the click also takes focus away from the trees.
			this.btnAdd.Select();

            // Stays null when nothing is selected in the available tree, and AddItem then gets
            // null for both arguments.
            List<string> excludedToolKeys = null;

            RibbonItemTreeNodeBase availableItemTreeNode = this.SelectedNodeAvailableItemView;
            if (availableItemTreeNode != null)
            {
                // A refused single-instance check ends the click without adding anything.
                if (!VerifySingleInstanceTools(availableItemTreeNode, out excludedToolKeys))
                    return;

                // Select the next allowed node before we refresh.  This allows the user to go through
                // a list of available tools and add them to the layout view without having to move
                // the mouse or keyboard from add to select the next tool and add that.
                RibbonItemTreeNodeBase nextNode = availableItemTreeNode.GetSibling(NodePosition.Next) as RibbonItemTreeNodeBase;
                while (nextNode != null)
                {
                    // Merge-hidden siblings are passed over so the next selected node is one the
                    // user can see.
                    if (!nextNode.IsHiddenDueToMerge)
                        break;

                    nextNode = nextNode.GetSibling(NodePosition.Next) as RibbonItemTreeNodeBase;
                }

                if (nextNode != null)
                    nextNode.Selected = true; 
            }

            // The add always copies from the available view, and topHalfOfNode is false, which
            // drag and drop would otherwise compute.
            this.AddItem( availableItemTreeNode, this.SelectedNodeRibbonLayoutView, true, false, excludedToolKeys);
		}
		#endregion btnAdd_Click

		#region btnExport_Click
		private void btnExport_Click(object sender, EventArgs e)
		{
			// Moves focus to the Export button before the dialog opens.
			this.btnExport.Select();

			using (SaveFileDialog fileDialog = new SaveFileDialog())
			{
				fileDialog.AddExtension = true;
				fileDialog.InitialDirectory = Environment.GetFolderPath (Environment.SpecialFolder.Personal);

				fileDialog.Title = SR.GetString("CustomizationControlBase_DialogExport_Title");
				// Two filters: index 1 is binary and index 2 is XML, matching the 1-based
				// FilterIndex.
				fileDialog.Filter = string.Format("{0} (*.bin)|*.bin| {1}  (*.xml)|*.xml", SR.GetString("CustomizationControlBase_Dialog_BinaryFormat")
																						  ,SR.GetString("CustomizationControlBase_Dialog_XMLFormat"));
            
				// The default format preselects the filter and the extension added to names typed
				// without one.
				SerializationFormat format = this.DefaultSerializationFormat;

				// Set the default extension and filterindex based on the default format
				switch (format)
				{
					case SerializationFormat.Binary:
						{
							fileDialog.DefaultExt = ".bin";
							fileDialog.FilterIndex = 1;
							break;
						}
					case SerializationFormat.Xml:
						{
							fileDialog.DefaultExt = ".xml";
							fileDialog.FilterIndex = 2;
							break;
						}
				}

				// Cancelling the dialog exports nothing.
				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					// Update the selected format based on the filterindex
					switch (fileDialog.FilterIndex)
					{
						// The filter chosen in the dialog overrides the default format.
						case 1:
							{
								format = SerializationFormat.Binary;
								break;
							}
						case 2:
							{
								format = SerializationFormat.Xml;
								break;
							}
					}

					// Export using the selected format
					this.Export(fileDialog.FileName, format);
				}
			}
		}
        #endregion btnExport_Click

        #region btnImport_Click
        private void btnImport_Click(object sender, EventArgs e)
		{
			// Moves focus to the Import button before the dialog opens.
			this.btnImport.Select();

			using (OpenFileDialog fileDialog = new OpenFileDialog())
			{
				fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				fileDialog.Title = SR.GetString("CustomizationControlBase_DialogImport_Title");
				fileDialog.Filter = string.Format("{0} (*.bin)|*.bin| {1}  (*.xml)|*.xml", SR.GetString("CustomizationControlBase_Dialog_BinaryFormat")
																						 , SR.GetString("CustomizationControlBase_Dialog_XMLFormat"));

				// Set initial format based on default one

				SerializationFormat format = this.DefaultSerializationFormat;

				switch (format)
				{
					case SerializationFormat.Binary:
						{
							fileDialog.DefaultExt = ".bin";
							fileDialog.FilterIndex = 1;
							break;
						}
					case SerializationFormat.Xml:
						{
							fileDialog.DefaultExt = ".xml";
							fileDialog.FilterIndex = 2;
							break;
						}
				}

				// Cancelling the dialog imports nothing.
				if (fileDialog.ShowDialog() == DialogResult.OK)
				{
					// Update the selected format based on the filterindex
					switch (fileDialog.FilterIndex)
					{
						case 1:
							{
								format = SerializationFormat.Binary;
								break;
							}
						case 2:
							{
								format = SerializationFormat.Xml;
								break;
							}
					}

					// The filter chosen only decides which format Import tries first.
					this.Import(fileDialog.FileName, format);
				}
			}
		}
		#endregion btnImport_Click
		
		#region btnMoveDown_Click
		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			// Passes the current layout selection, which may be null; the button is only enabled
			// when GetNextPosition found a target.
			this.MoveItem(this.SelectedNodeRibbonLayoutView, Direction.Down);
		}

        #endregion btnMoveDown_Click

        #region btnMoveUp_Click
        private void btnMoveUp_Click(object sender, EventArgs e)
		{
			// Same as the down button, in the other direction.
			this.MoveItem(this.SelectedNodeRibbonLayoutView, Direction.Up);
		}
        #endregion btnMoveUp_Click

        #endregion Button Events

        #region cboAvailableItems_SelectionChanged

        private void cboAvailableItems_SelectionChanged(object sender, EventArgs e)
        {
            // We create a default toolbars manager with custom items populated in addition to the one
            // with the popular/all subset.  The reason for this is that when dealing with the custom
            // manager, if we delete anything and then later restore the prior settings, if the user
            // changed the drop down option to "Custom Tabs and Groups", the restored customizations
            // would be incorrect.
            // To prevent this we never use the custom manager to create the other contexts,
            // and any time the custom option is chosen, we create a new custom manager based on
            // the current settings of the toolbars manager.

            if (this.AvailableItemsSelection == AvailableItemsType.CustomTabsAndGroups)
            {
                // Re-selecting the custom view while its copy is current keeps that copy; a new
                // one is made only on switching in from another view.
                if (!this.isDefaultToolbarsManagerForCustom)
                {
                    if (this.defaultToolbarsManager != null)
                    {
                        // The old copy's child manager is disposed and detached before the copy
                        // itself is disposed.
                        UltraToolbarsManager child = defaultToolbarsManager.ActiveMdiChildManager;
                        if (child != null)
                        {
                            child.Dispose();
                            defaultToolbarsManager.InternalSetActiveMdiChildManager(null, false);
                        }

                        this.defaultToolbarsManager.Dispose();
                        this.defaultToolbarsManager = null;
                    }

                    // The custom view's copy is taken from the live manager's current state, not
                    // from its restore point.
                    this.defaultToolbarsManager = this.CreateToolbarsManagerCopy(this.ToolbarsManager, false);

                    this.isDefaultToolbarsManagerForCustom = true;
                } 
            }
            else if (this.isDefaultToolbarsManagerForCustom)
            {
                // Leaving the custom view brings back a restore-point copy.
                this.CreateDefaultToolbarsManager(this.ToolbarsManager);
                this.isDefaultToolbarsManagerForCustom = false;
            }

			// The left tree is refilled from whichever copy is now current.
			this.PopulateAvailableItemsView(this.DefaultToolbarsManager, this.AvailableItemsSelection);
        }
        #endregion cboAvailableItems_SelectionChanged

        #region contextMenuManager_BeforeToolDropdown

        private void contextMenuManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // Forwards to the virtual method so derived controls can extend menu preparation.
            this.OnContextMenuManagerBeforeToolDropdown(e);
        }
        #endregion contextMenuManager_BeforeToolDropdown

        #region contextMenuManager_ToolClick

        private void contextMenuManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Forwards to the virtual method so derived controls can handle more menu items.
            this.OnContextMenuManagerToolClick(e);
        }
        #endregion contextMenuManager_ToolClick

        #region CustomizationControlBase_DragOver

        private void CustomizationControlBase_DragOver(object sender, DragEventArgs e)
        {
            // Drops aren't accepted on the control's own surface outside the trees, and a shown
            // drop marker is hidden there.
            e.Effect = DragDropEffects.None;

            if (this.IsDragging && this.dragDropIndicatorManager.IsDropIndicatorVisible)
                this.dragDropIndicatorManager.HideDropIndicator();
        }

        #endregion CustomizationControlBase_DragOver

        #region llCollapseAll_Click

		private void llCollapseAllLeft_Click(object sender, EventArgs e)
        {
            // Collapses the left tree according to the view chosen in the drop-down.
            this.CollapseTree(this.treeAvailableItemView, this.AvailableItemsSelection);
        }
        #endregion llCollapseAll_Click

        #region llCollapseAllLeft_LinkClicked

		private void llCollapseAllLeft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			// Same collapse as the click handler.
			this.CollapseTree(this.treeAvailableItemView, this.AvailableItemsSelection);
        }

        #endregion llCollapseAllLeft_LinkClicked

        #region llCollapseAllLeft_PreviewKeyDown

		private void llCollapseAllLeft_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The space key collapses too, caught before the link label processes it.
            if (e.KeyCode == Keys.Space)
				this.CollapseTree(this.treeAvailableItemView, this.AvailableItemsSelection);
        }
        #endregion llCollapseAllLeft_PreviewKeyDown

        #region ToolbarsManager Events

        #region ToolbarsManager_LoadHelperComplete
        private void ToolbarsManager_LoadHelperComplete(object sender, EventArgs e)
        {
            // A finished load rebuilds the private copy and every view.
            this.Initialize(this.ToolbarsManager);
        }
        #endregion ToolbarsManager_LoadHelperComplete

        #region ToolbarsManager_Restored

        private void ToolbarsManager_Restored(object sender, EventArgs e)
        {
            // A restore rebuilds everything the same way.
            this.Initialize(this.ToolbarsManager);
        }
        #endregion ToolbarsManager_Restored

        #endregion ToolbarsManager Events

        #region treeRibbonLayoutView_KeyDown

        private void treeRibbonLayoutView_KeyDown(object sender, KeyEventArgs e)
		{
			UltraTree tree = (UltraTree)sender;
			if (tree.SelectedNodes.Count > 0)
			{
				RibbonItemTreeNodeBase treeNode = tree.SelectedNodes[0] as RibbonItemTreeNodeBase;
				// Only nodes that belong to the layout view respond to these keys.
				if (treeNode != null && treeNode.IsOnLayoutView)
				{
					switch (e.KeyCode)
					{
						case Keys.Space:
							// Invoke the action of the active button
							switch (treeNode.ActiveRibbonActionButton)
							{
								// Space runs the action of the node's active button: remove,
								// modify, show or hide, or new group.
								case ActiveRibbonActionButton.Remove:
									treeNode.PerformAction(RibbonItemAction.Remove);
									e.Handled = true;
									break;
								case ActiveRibbonActionButton.Modify:
									treeNode.PerformAction(RibbonItemAction.Modify);
									e.Handled = true;
									break;
								case ActiveRibbonActionButton.ShowHide:
									treeNode.PerformAction(treeNode.IsRibbonItemVisible ? RibbonItemAction.Hide : RibbonItemAction.Show);
									e.Handled = true;
									break;
								case ActiveRibbonActionButton.NewGroup:
									treeNode.PerformAction(RibbonItemAction.NewGroup);
									e.Handled = true;
									break;
							}
							
							// If no button action was performed, toggle the visibility of
							// the selected item if that is allowed
							if (!e.Handled && treeNode.IsRibbonItemActionAllowed(RibbonItemAction.Show))
								treeNode.PerformAction(treeNode.IsRibbonItemVisible ? RibbonItemAction.Hide : RibbonItemAction.Show);

							// Space is always marked handled, so the tree does no further
							// processing of it.
							e.Handled = true;
							break;
						case Keys.Delete:
							// Delete removes the item when removal is allowed and is always marked
							// handled.
							if (treeNode.IsRibbonItemActionAllowed(RibbonItemAction.Remove))
								treeNode.PerformAction(RibbonItemAction.Remove);
							e.Handled = true;
							break;
						case Keys.M:
							// Alt+M opens modification when it is allowed; otherwise the key isn't
							// handled.
							if (e.Alt && treeNode.IsRibbonItemActionAllowed(RibbonItemAction.Modify))
							{
								treeNode.PerformAction(RibbonItemAction.Modify);
								e.Handled = true;
							}
							break;
						case Keys.Left:
							// Ctrl+Left steps the active button with Direction.Down and Ctrl+Right
							// with Direction.Up.
							if (e.Control)
							{
								// Change the focused element left.
								treeNode.ActivateNextRibbonActionButton(Direction.Down);
								e.Handled = true;
							}
							break;
						case Keys.Right:
							if (e.Control)
							{
								treeNode.ActivateNextRibbonActionButton(Direction.Up);
								e.Handled = true;
							}
							break;
					}
				}
			}
		}
        #endregion treeRibbonLayoutView_KeyDown

        #region treeView_BeforeCollapse

		/// <summary>
		/// Expects the specific type CancelableNodeEventArgs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void treeView_BeforeCollapse(object sender, CancelableNodeEventArgs e)
		{
			// Won't be collapsed
			if (e.TreeNode is ContextualNode)
				e.Cancel = true;
		}

		#endregion treeView_BeforeCollapse

		#region treeView_AfterActivate
        private void treeView_AfterActivate(object sender, NodeEventArgs e)
        {
            // Activating a node also selects it, so keyboard navigation keeps the selection in
            // step with the active node.
            if (e.TreeNode != null)
                e.TreeNode.Selected = true;
        }
        #endregion treeView_AfterActivate

        #region treeView_AfterCollapse

        private void treeView_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Expanding or collapsing changes whether the collapse link should be enabled.
            this.SynchronizeControlsEnabledState();
        }
        #endregion treeView_AfterCollapse

        #region treeView_AfterExpand

        private void treeView_AfterExpand(object sender, NodeEventArgs e)
        {
            this.SynchronizeControlsEnabledState();
        }
        #endregion treeView_AfterExpand

        #region treeView_AfterSelect

        private void treeView_AfterSelect(object sender, SelectEventArgs e)
        {
            // A selection change with no new selection only refreshes the buttons.
            if (e.NewSelections.Count > 0)
            {
                // If the mouse down node is not same as newly selected
                // Nullify it

                if (this.mouseDownNode != e.NewSelections[0])
                    this.mouseDownNode = null;


                // Since this node has just been selected, use the one returned in the event args
                RibbonItemTreeNodeBase node = e.NewSelections[0] as RibbonItemTreeNodeBase;

                // Reset the active button if it is not null
                if (node != null)
                {
                    // A newly selected node starts without an active action button and becomes its
                    // tree's active node.
                    node.ResetActiveRibbonActionButton();
                    node.Control.ActiveNode = node;
                }
            }

			// Sychroizes the controls enabled states
			this.SynchronizeControlsEnabledState();
        }
        #endregion treeView_AfterSelect

        #region treeView_DragDrop

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            UltraTree tree = sender as UltraTree;

            // The dragged node is read back from the drag data; anything else is ignored.
            RibbonItemTreeNodeBase dragNode = e.Data.GetData(DataFormats.Serializable) as RibbonItemTreeNodeBase;

            if (dragNode == null)
                return;

            // The drop point arrives in screen coordinates and is converted to the tree's client
            // coordinates.
            Point dropLocation = tree.PointToClient(new Point(e.X, e.Y));

            RibbonItemTreeNodeBase dropNode = tree.GetNodeFromPoint(dropLocation) as RibbonItemTreeNodeBase;

            // See if the mouse is within the top half of this element.
            // Dragging onto the bottom half of a group node will add the item at the 
            // end of the group instead of the selected position.
            bool topHalfOfNode = dropNode != null && dropNode.UIElement != null ?
                                    Utilities.IsPointWithinTopOfRectangle(dropLocation, dropNode.UIElement.Rect, 0.5) :
                                    false;

            // A node dragged in from the other tree is copied; one dragged within the same tree is
            // moved.
            bool isCopy = dragNode.Control != tree;

            List<string> excludedToolKeys = null;

            // The single-instance check applies only to copies, since a moved tool doesn't gain an
            // instance.
            if ( isCopy && !VerifySingleInstanceTools(dragNode, out excludedToolKeys) )
                return;

            // The derived AddItem does the actual insertion.
            this.AddItem(dragNode, dropNode, isCopy, topHalfOfNode, excludedToolKeys);
        }
        #endregion treeView_DragDrop

        #region treeView_DragOver

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            UltraTree tree = sender as UltraTree;

            RibbonItemTreeNodeBase dragNode = e.Data.GetData(DataFormats.Serializable) as RibbonItemTreeNodeBase;

            // The mouse position is converted to the tree's client coordinates, as in the drop
            // handler.
            Point dropLocation = tree.PointToClient(new Point(e.X, e.Y));

            RibbonItemTreeNodeBase dropNode = tree.GetNodeFromPoint(dropLocation) as RibbonItemTreeNodeBase;

            NodeClientAreaUIElement nodeClientAreaUIElement = null;

            // If we didn't find a node, check if the mouse is in the client area element
            // below the last node
            if (dropNode == null)
            {
                // Over the empty area below the last node, the point can still fall on the node
                // client area element.
                nodeClientAreaUIElement = tree.UIElement.ElementFromPoint(dropLocation) as NodeClientAreaUIElement;

                int count = tree.Nodes.Count;

                if (nodeClientAreaUIElement != null && count > 0)
                {
                    // The last root node is used when it is a ToolNode; if it is hidden, the
                    // previous visible node takes its place.
                    dropNode = tree.Nodes[count - 1] as ToolNode;
                    if (dropNode != null && !dropNode.Visible)
                    {
                        // Since this node is not visible look for a visible previous node at the same level.
                        dropNode = dropNode.PrevVisibleNode as RibbonItemTreeNodeBase;
                    }
                }
            }

            // Without a dragged node, or with no target node and no client area, the drop is
            // refused and any marker hidden.
            if (dragNode == null || (dropNode == null && nodeClientAreaUIElement == null))
            {
                e.Effect = DragDropEffects.None;

                if (this.IsDragging)
                    this.dragDropIndicatorManager.HideDropIndicator();

                return;
            }

            // See if the mouse is within the top half of this element.
            // Dragging onto the bottom half of a group node will add the item at the 
            // end of the group instead of the selected position.
            bool topHalfOfNode = dropNode != null && dropNode.UIElement != null ?
                                    Utilities.IsPointWithinTopOfRectangle(dropLocation, dropNode.UIElement.Rect, 0.5) :
                                    false;

            // Find the position info

            if (tree == this.treeRibbonLayoutView) 
            {
                bool isCopy = dragNode.Control != tree;
                bool sameCollection = (dropNode != null) ? 
                    (dragNode.ParentNodesCollection == dropNode.ParentNodesCollection) : 
                    false;

                // Tool nodes may not be duplicated, while tabs and groups may; within one
                // collection the move is a reorder, so duplicates are always allowed.
                bool allowDuplicates = dragNode.RibbonItemNodeType != RibbonItemTreeNodeType.ToolNode;

                RibbonItemNodePositionInfo positionInfo = this.FindPositionInfo(dragNode, dropNode, sameCollection ? true : allowDuplicates, topHalfOfNode);
                
                // A null position means the derived FindPositionInfo rejected this spot.
                if (positionInfo == null)
                {
                    e.Effect = DragDropEffects.None;
                    
                    this.dragDropIndicatorManager.HideDropIndicator();
                    
                    return;
                }

                // Set the drag drop effect
                e.Effect = isCopy ? DragDropEffects.Copy : DragDropEffects.Move;

                // Show the drag drop indicator
                if (this.IsDragging)
                {
                    // The marker takes its size from the target row or the client area and its
                    // location from FindDropLocation, in screen coordinates.
                    Rectangle indicatorRect = (dropNode != null) ? dropNode.UIElement.Rect : nodeClientAreaUIElement.Rect;

                    indicatorRect.Location = this.FindDropLocation(positionInfo);

                    this.dragDropIndicatorManager.ShowDropIndicator(indicatorRect, IndicatorAlignment.Horizontal, System.Windows.Forms.Orientation.Horizontal);
                }
            }
        }
        #endregion treeView_DragOver
        
        #region treeView_MouseDown

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            UltraTree tree = sender as UltraTree;

            // Only right presses are recorded, for the context menu's target.
            if (e.Button == MouseButtons.Right)
                this.mouseDownNode = tree.GetNodeFromPoint(e.Location);
        }

        #endregion treeView_MouseDown

        #region treeView_QueryContinueDrag

        private void treeView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Called repeatedly by the drag loop while the drag goes on.
            DragAction action = e.Action;

            // If a drag operation is in progress
            if (this.IsDragging)
            {
                // If dropping or cancelling is triggered
                if (action == DragAction.Cancel || action == DragAction.Drop)
                    this.DragEnd();

                // Otherwise move the drag indicator
                this.DragMove(System.Windows.Forms.Control.MousePosition);
            }
        }

        #endregion treeView_QueryContinueDrag

        #region treeView_SelectionDragStart

        private void treeView_SelectionDragStart(object sender, EventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            
            // A drag starts only when a node is selected, since the selection is what gets
            // dragged.
            if (tree.SelectedNodes.Count > 0)
            {
                UltraTreeNode dragNode = tree.SelectedNodes[0];
                DragDropEffects effects = DragDropEffects.All;
                
                // Don't allow tool nodes to move between trees
                if (tree == treeAvailableItemView)
                {
                    effects = DragDropEffects.Copy;
                }
                else
                {
                    effects = DragDropEffects.Copy | DragDropEffects.Move; 
                }

                // Use our custom drag start logic so we can handle the showing and
                // movement of the drag indicator manually
                this.DragStart(dragNode);

                // The node object itself is the drag data that DragOver and DragDrop read back.
                tree.DoDragDrop(dragNode, effects);
            }
        }
        #endregion treeView_SelectionDragStart

        #endregion Event Handlers

        #region InitializeComponent

        /// <summary>
        /// Creates the child controls, context menu tools and layout; the tool keys used here are
        /// the strings the rest of the class looks tools up by.
        /// </summary>
        private void InitializeComponent ()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizationControlBase));
            // Tools for the layout context menu; "LabelTool1" receives the node text each time the
            // menu opens.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("RibbonLayoutContext");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MoveTo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetQAT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetRibbon");
            // The reset drop-down is given to the Reset button's popup in Initialize.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ResetDropDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetQAT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetSelectedTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetRibbon");
            // Root-level tools define shared properties, while the popup menus above hold
            // instances of them.
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MoveTo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetRibbon");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetSelectedTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetQAT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MoveDown");
            Infragistics.Win.UltraWinToolbars.ListTool listTool1 = new Infragistics.Win.UltraWinToolbars.ListTool("CurrentList");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            // The image list is owned by the components container and disposed with it.
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._CustomizationControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.contextMenuManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.treeRibbonLayoutView = new Infragistics.Win.UltraWinTree.UltraTree();
            this.messageBoxManager = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager(this.components);
            this._CustomizationControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CustomizationControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new Infragistics.Win.Misc.UltraLabel();
            this.pnlCenterRight = new System.Windows.Forms.Panel();
            this.gbRight = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.gbLeft = new Infragistics.Win.Misc.UltraGroupBox();
            this.cboAvailableItems = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.treeAvailableItemView = new Infragistics.Win.UltraWinTree.UltraTree();
            this.flpCollapseLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.llCollapseAllLeft = new System.Windows.Forms.LinkLabel();
            this.pnlCenterLeft = new System.Windows.Forms.Panel();
            this.btnAdd = new Infragistics.Win.Misc.UltraButton();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.btnMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.gbBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlBottomRight = new System.Windows.Forms.Panel();
            this.btnExport = new Infragistics.Win.Misc.UltraButton();
            this.btnReset = new Infragistics.Win.Misc.UltraDropDownButton();
            this.btnImport = new Infragistics.Win.Misc.UltraButton();
            this.pnlBottomLeft = new System.Windows.Forms.Panel();
            this.lblImportExport = new Infragistics.Win.Misc.UltraLabel();
            this.lblReset = new Infragistics.Win.Misc.UltraLabel();
            // bgPanel wraps the whole layout and is what enabling and disabling the control
            // toggle.
            this.bgPanel = new Infragistics.Win.Misc.UltraPanel();
            this.tlpBottomRight = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeRibbonLayoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCenterRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbRight)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAvailableItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeAvailableItemView)).BeginInit();
            this.flpCollapseLeft.SuspendLayout();
            this.pnlCenterLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBottom)).BeginInit();
            this.tlpBottomRight.SuspendLayout();
            this.pnlBottomRight.SuspendLayout();
            this.pnlBottomLeft.SuspendLayout();
            this.bgPanel.ClientArea.SuspendLayout();
            this.bgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // These key names are what RefreshControlImages uses for its fallback button images.
            this.imageList1.Images.SetKeyName(0, "ButtonAdd.png");
            this.imageList1.Images.SetKeyName(1, "ButtonAddTab.png");
            this.imageList1.Images.SetKeyName(2, "ButtonDown.png");
            this.imageList1.Images.SetKeyName(3, "ButtonUp.png");
            // 
            // _CustomizationControlBase_Toolbars_Dock_Area_Left
            // 
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.Name = "_CustomizationControlBase_Toolbars_Dock_Area_Left";
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 630);
            // The dock areas are tied to the context menu manager; they are zero-sized.
            this._CustomizationControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.contextMenuManager;
            // 
            // contextMenuManager
            // 
            this.contextMenuManager.DesignerFlags = 1;
            this.contextMenuManager.ShowFullMenusDelay = 500;
            popupMenuTool1.Settings.LabelDisplayStyle = Infragistics.Win.UltraWinToolbars.LabelMenuDisplayStyle.TextOnly;
            popupMenuTool1.SharedPropsInternal.Caption = "RibbonLayoutContext";
            // IsFirstInGroup starts a new group before Modify, MoveUp, ResetTab and ResetQAT in
            // the context menu.
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            buttonTool10.InstanceProps.IsFirstInGroup = true;
            // Instances in the order shown in the context menu: the label, new items, edit items,
            // moves, then resets.
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupMenuTool2,
            buttonTool9,
            buttonTool10,
            buttonTool11});
            popupMenuTool3.SharedPropsInternal.Caption = "ResetDropDown";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14});
            popupMenuTool4.Settings.LabelDisplayStyle = Infragistics.Win.UltraWinToolbars.LabelMenuDisplayStyle.TextOnly;
            popupMenuTool4.SharedPropsInternal.Caption = "Move To";
            buttonTool16.SharedPropsInternal.Caption = "Reset all customizations";
            buttonTool17.SharedPropsInternal.Caption = "Reset only the selected Ribbon Tab";
            // These root definitions start hidden.
            buttonTool17.SharedPropsInternal.Visible = false;
            buttonTool18.SharedPropsInternal.Caption = "Add New Tab";
            buttonTool19.SharedPropsInternal.Caption = "Add New Group";
            buttonTool20.SharedPropsInternal.Caption = "Hide";
            buttonTool21.SharedPropsInternal.Caption = "Show";
            buttonTool22.SharedPropsInternal.Caption = "Modify";
            buttonTool23.SharedPropsInternal.Caption = "Reset Tab";
            buttonTool24.SharedPropsInternal.Caption = "Remove";
            buttonTool25.SharedPropsInternal.Caption = "Reset the Quick Access Toolbar";
            buttonTool25.SharedPropsInternal.Visible = false;
            buttonTool26.SharedPropsInternal.Caption = "Move Up";
            buttonTool27.SharedPropsInternal.Caption = "Move Down";
            labelTool2.SharedPropsInternal.Caption = "LabelTool1";
            // Root captions here are replaced by InitializeStrings at run time.
            this.contextMenuManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool3,
            popupMenuTool4,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            listTool1,
            labelTool2});
            // Both handlers forward to virtual methods that derived controls can override.
            this.contextMenuManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.contextMenuManager_BeforeToolDropdown);
            this.contextMenuManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.contextMenuManager_ToolClick);
            // 
            // treeRibbonLayoutView
            // 
            this.treeRibbonLayoutView.AllowDrop = true;
            this.treeRibbonLayoutView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // The layout context menu is attached only to the layout tree, so the available tree
            // has no context menu.
            this.contextMenuManager.SetContextMenuUltra(this.treeRibbonLayoutView, "RibbonLayoutContext");
            this.treeRibbonLayoutView.FullRowSelect = true;
            this.treeRibbonLayoutView.HideSelection = false;
            this.treeRibbonLayoutView.Location = new System.Drawing.Point(3, 86);
            this.treeRibbonLayoutView.Name = "treeRibbonLayoutView";
            // Single selection is what the SelectedNode properties rely on when they read the
            // first selected node.
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.treeRibbonLayoutView.Override = override1;
            this.treeRibbonLayoutView.PathSeparator = "  >  ";
            this.treeRibbonLayoutView.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.treeRibbonLayoutView.ShowLines = false;
            this.treeRibbonLayoutView.ShowRootLines = false;
            this.treeRibbonLayoutView.Size = new System.Drawing.Size(304, 365);
            this.treeRibbonLayoutView.TabIndex = 17;
            this.treeRibbonLayoutView.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterCollapse);
            this.treeRibbonLayoutView.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterExpand);
            this.treeRibbonLayoutView.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeView_AfterSelect);
            this.treeRibbonLayoutView.BeforeCollapse += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.treeView_BeforeCollapse);
            this.treeRibbonLayoutView.SelectionDragStart += new System.EventHandler(this.treeView_SelectionDragStart);
            this.treeRibbonLayoutView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeRibbonLayoutView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            this.treeRibbonLayoutView.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_QueryContinueDrag);
            // Keyboard shortcuts are wired only on the layout tree.
            this.treeRibbonLayoutView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeRibbonLayoutView_KeyDown);
            this.treeRibbonLayoutView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeRibbonLayoutView.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterActivate);
            // 
            // messageBoxManager
            // 
            this.messageBoxManager.ContainingControl = this;
            // 
            // _CustomizationControlBase_Toolbars_Dock_Area_Right
            // 
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(750, 0);
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.Name = "_CustomizationControlBase_Toolbars_Dock_Area_Right";
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 630);
            this._CustomizationControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.contextMenuManager;
            // 
            // _CustomizationControlBase_Toolbars_Dock_Area_Top
            // 
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.Name = "_CustomizationControlBase_Toolbars_Dock_Area_Top";
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(750, 0);
            this._CustomizationControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.contextMenuManager;
            // 
            // _CustomizationControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 630);
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.Name = "_CustomizationControlBase_Toolbars_Dock_Area_Bottom";
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(750, 0);
            this._CustomizationControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.contextMenuManager;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.lblHeader, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCenterRight, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlLeft, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCenterLeft, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelRight, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbBottom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlBottomRight, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlBottomLeft, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // Rows are a 10-pixel margin, the auto-sized header, the stretching tree row, the
            // bottom heading, 100 pixels of bottom controls and a 20-pixel margin.
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(750, 630);
            this.inboxControlStyler1.SetStyleSettings(this.tableLayoutPanel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.tableLayoutPanel1.TabIndex = 99;
            // 
            // lblHeader
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.lblHeader.Appearance = appearance1;
            this.lblHeader.AutoSize = true;
            // The header spans the four middle columns.
            this.tableLayoutPanel1.SetColumnSpan(this.lblHeader, 4);
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Location = new System.Drawing.Point(18, 13);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(714, 14);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Customize the <something>";
            // 
            // pnlCenterRight
            // 
            this.pnlCenterRight.Controls.Add(this.gbRight);
            this.pnlCenterRight.Controls.Add(this.treeRibbonLayoutView);
            this.pnlCenterRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenterRight.Location = new System.Drawing.Point(378, 33);
            this.pnlCenterRight.Name = "pnlCenterRight";
            this.pnlCenterRight.Size = new System.Drawing.Size(310, 454);
            this.inboxControlStyler1.SetStyleSettings(this.pnlCenterRight, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlCenterRight.TabIndex = 3;
            // 
            // gbRight
            // 
            this.gbRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.gbRight.Appearance = appearance2;
            this.gbRight.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            appearance3.FontData.BoldAsString = "True";
            this.gbRight.HeaderAppearance = appearance3;
            this.gbRight.Location = new System.Drawing.Point(2, 5);
            this.gbRight.Name = "gbRight";
            this.gbRight.Size = new System.Drawing.Size(308, 14);
            this.gbRight.TabIndex = 13;
            this.gbRight.UseAppStyling = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.gbLeft);
            this.pnlLeft.Controls.Add(this.cboAvailableItems);
            this.pnlLeft.Controls.Add(this.treeAvailableItemView);
            this.pnlLeft.Controls.Add(this.flpCollapseLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(18, 33);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(310, 454);
            this.inboxControlStyler1.SetStyleSettings(this.pnlLeft, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlLeft.TabIndex = 1;
            // 
            // gbLeft
            // 
            this.gbLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.gbLeft.Appearance = appearance4;
            this.gbLeft.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            appearance5.FontData.BoldAsString = "True";
            this.gbLeft.HeaderAppearance = appearance5;
            this.gbLeft.Location = new System.Drawing.Point(2, 5);
            this.gbLeft.Name = "gbLeft";
            this.gbLeft.Size = new System.Drawing.Size(308, 14);
            this.gbLeft.TabIndex = 8;
            this.gbLeft.UseAppStyling = false;
            // 
            // cboAvailableItems
            // 
            this.cboAvailableItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAvailableItems.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cboAvailableItems.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboAvailableItems.Location = new System.Drawing.Point(3, 27);
            this.cboAvailableItems.Name = "cboAvailableItems";
            this.cboAvailableItems.Size = new System.Drawing.Size(306, 21);
            this.cboAvailableItems.TabIndex = 9;
            // A drop-down selection change is what fills the left tree.
            this.cboAvailableItems.SelectionChanged += new System.EventHandler(this.cboAvailableItems_SelectionChanged);
            // 
            // treeAvailableItemView
            // 
            this.treeAvailableItemView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The available tree has its own override, with the same single selection as the
            // layout tree.
            this.treeAvailableItemView.FullRowSelect = true;
            this.treeAvailableItemView.HideSelection = false;
            this.treeAvailableItemView.Location = new System.Drawing.Point(3, 86);
            this.treeAvailableItemView.Name = "treeAvailableItemView";
            override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            override2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.treeAvailableItemView.Override = override2;
            this.treeAvailableItemView.PathSeparator = "  >  ";
            this.treeAvailableItemView.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.treeAvailableItemView.ShowLines = false;
            this.treeAvailableItemView.ShowRootLines = false;
            this.treeAvailableItemView.Size = new System.Drawing.Size(304, 365);
            this.treeAvailableItemView.TabIndex = 11;
            // The available tree is wired for dragging nodes out, but not for drops into it.
            this.treeAvailableItemView.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterCollapse);
            this.treeAvailableItemView.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterExpand);
            this.treeAvailableItemView.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeView_AfterSelect);
            this.treeAvailableItemView.BeforeCollapse += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.treeView_BeforeCollapse);
            this.treeAvailableItemView.SelectionDragStart += new System.EventHandler(this.treeView_SelectionDragStart);
            this.treeAvailableItemView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            this.treeAvailableItemView.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.treeView_QueryContinueDrag);
            this.treeAvailableItemView.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterActivate);
            // 
            // flpCollapseLeft
            // 
            this.flpCollapseLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCollapseLeft.AutoSize = true;
            this.flpCollapseLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCollapseLeft.Controls.Add(this.llCollapseAllLeft);
            // The collapse link is right-aligned above the available tree.
            this.flpCollapseLeft.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpCollapseLeft.Location = new System.Drawing.Point(301, 66);
            this.flpCollapseLeft.Name = "flpCollapseLeft";
            this.flpCollapseLeft.Size = new System.Drawing.Size(6, 13);
            this.inboxControlStyler1.SetStyleSettings(this.flpCollapseLeft, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.flpCollapseLeft.TabIndex = 10;
            // 
            // llCollapseAllLeft
            // 
            this.llCollapseAllLeft.AutoSize = true;
            this.llCollapseAllLeft.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.llCollapseAllLeft.Location = new System.Drawing.Point(3, 0);
            this.llCollapseAllLeft.Name = "llCollapseAllLeft";
            this.llCollapseAllLeft.Size = new System.Drawing.Size(0, 13);
            this.inboxControlStyler1.SetStyleSettings(this.llCollapseAllLeft, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.llCollapseAllLeft.TabIndex = 10;
            // The link collapses the tree on click and with the space key.
            this.llCollapseAllLeft.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCollapseAllLeft_LinkClicked);
            this.llCollapseAllLeft.Click += new System.EventHandler(this.llCollapseAllLeft_Click);
            this.llCollapseAllLeft.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.llCollapseAllLeft_PreviewKeyDown);
            // 
            // pnlCenterLeft
            // 
            this.pnlCenterLeft.Controls.Add(this.btnAdd);
            this.pnlCenterLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenterLeft.Location = new System.Drawing.Point(334, 33);
            this.pnlCenterLeft.Name = "pnlCenterLeft";
            this.pnlCenterLeft.Size = new System.Drawing.Size(38, 454);
            this.inboxControlStyler1.SetStyleSettings(this.pnlCenterLeft, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlCenterLeft.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.Image = "ButtonAdd.png";
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAdd.Appearance = appearance6;
            this.btnAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnAdd.ImageList = this.imageList1;
            this.btnAdd.Location = new System.Drawing.Point(2, 256);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ShowOutline = false;
            this.btnAdd.Size = new System.Drawing.Size(35, 25);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // The Add button copies the available selection into the layout.
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.btnMoveDown);
            this.panelRight.Controls.Add(this.btnMoveUp);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(694, 33);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(38, 454);
            this.inboxControlStyler1.SetStyleSettings(this.panelRight, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.panelRight.TabIndex = 4;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance7.Image = "ButtonDown.png";
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.btnMoveDown.Appearance = appearance7;
            this.btnMoveDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnMoveDown.ImageList = this.imageList1;
            this.btnMoveDown.Location = new System.Drawing.Point(0, 271);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.ShowOutline = false;
            this.btnMoveDown.Size = new System.Drawing.Size(35, 25);
            this.btnMoveDown.TabIndex = 19;
            this.btnMoveDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // The move buttons are enabled by SynchronizeControlsEnabledState.
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance8.Image = "ButtonUp.png";
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.btnMoveUp.Appearance = appearance8;
            this.btnMoveUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnMoveUp.ImageList = this.imageList1;
            this.btnMoveUp.Location = new System.Drawing.Point(0, 241);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.ShowOutline = false;
            this.btnMoveUp.Size = new System.Drawing.Size(35, 25);
            this.btnMoveUp.TabIndex = 18;
            this.btnMoveUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // gbBottom
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.gbBottom.Appearance = appearance9;
            this.gbBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.tableLayoutPanel1.SetColumnSpan(this.gbBottom, 3);
            this.gbBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.FontData.BoldAsString = "True";
            this.gbBottom.HeaderAppearance = appearance10;
            this.gbBottom.Location = new System.Drawing.Point(18, 493);
            this.gbBottom.Name = "gbBottom";
            this.gbBottom.Size = new System.Drawing.Size(670, 14);
            this.gbBottom.TabIndex = 5;
            this.gbBottom.UseAppStyling = false;
            // 
            // pnlBottomRight
            // 
            this.pnlBottomRight.Controls.Add(this.tlpBottomRight);
            this.pnlBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomRight.Location = new System.Drawing.Point(378, 513);
            this.pnlBottomRight.Name = "pnlBottomRight";
            this.pnlBottomRight.Size = new System.Drawing.Size(310, 94);
            this.inboxControlStyler1.SetStyleSettings(this.pnlBottomRight, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlBottomRight.TabIndex = 7;
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnExport.Location = new System.Drawing.Point(84, 7);
            this.btnExport.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowOutline = false;
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 24;
            this.btnExport.Text = "Export";
            this.btnExport.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnReset
            // 
            this.btnReset.AutoSize = true;
            this.btnReset.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnReset.Location = new System.Drawing.Point(3, 36);
            this.btnReset.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.ShowOutline = false;
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            // The Reset button only opens its drop-down.
            this.btnReset.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownOnly;
            this.btnReset.TabIndex = 25;
            this.btnReset.Text = "Reset";
            this.btnReset.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnImport
            // 
            this.btnImport.AutoSize = true;
            this.btnImport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnImport.Location = new System.Drawing.Point(3, 7);
            this.btnImport.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnImport.Name = "btnImport";
            this.btnImport.ShowOutline = false;
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 23;
            this.btnImport.Text = "Import";
            this.btnImport.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlBottomLeft
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlBottomLeft, 2);
            this.pnlBottomLeft.Controls.Add(this.lblImportExport);
            this.pnlBottomLeft.Controls.Add(this.lblReset);
            this.pnlBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottomLeft.Location = new System.Drawing.Point(18, 513);
            this.pnlBottomLeft.Name = "pnlBottomLeft";
            this.pnlBottomLeft.Size = new System.Drawing.Size(354, 94);
            this.inboxControlStyler1.SetStyleSettings(this.pnlBottomLeft, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.False));
            this.pnlBottomLeft.TabIndex = 6;
            // 
            // lblImportExport
            // 
            this.lblImportExport.AutoSize = true;
            this.lblImportExport.Location = new System.Drawing.Point(3, 12);
            this.lblImportExport.Name = "lblImportExport";
            this.lblImportExport.Size = new System.Drawing.Size(0, 0);
            this.lblImportExport.TabIndex = 20;
            // 
            // lblReset
            // 
            this.lblReset.AutoSize = true;
            this.lblReset.Location = new System.Drawing.Point(3, 41);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(0, 0);
            this.lblReset.TabIndex = 21;
            // 
            // bgPanel
            // 
            this.bgPanel.AutoScroll = true;
            this.bgPanel.AutoScrollMinSize = new System.Drawing.Size(750, 630);
            // The panel starts disabled until a manager is assigned.
            this.bgPanel.Enabled = false;
            // 
            // bgPanel.ClientArea
            // 
            this.bgPanel.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.bgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgPanel.Location = new System.Drawing.Point(0, 0);
            this.bgPanel.Name = "bgPanel";
            this.bgPanel.Size = new System.Drawing.Size(750, 630);
            this.bgPanel.TabIndex = 104;
            // 
            // tlpBottomRight
            // 
            this.tlpBottomRight.ColumnCount = 2;
            this.tlpBottomRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBottomRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Import and Export share the first row, with Reset below Import.
            this.tlpBottomRight.Controls.Add(this.btnImport, 0, 0);
            this.tlpBottomRight.Controls.Add(this.btnExport, 1, 0);
            this.tlpBottomRight.Controls.Add(this.btnReset, 0, 1);
            this.tlpBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottomRight.Location = new System.Drawing.Point(0, 0);
            this.tlpBottomRight.Name = "tlpBottomRight";
            this.tlpBottomRight.Padding = new System.Windows.Forms.Padding(0);
            this.tlpBottomRight.RowCount = 3;
            this.tlpBottomRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottomRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBottomRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottomRight.Size = new System.Drawing.Size(489, 482);
            this.tlpBottomRight.TabIndex = 0;
            // 
            // CustomizationControlBase
            // 
            this.Controls.Add(this.bgPanel);
            this.Controls.Add(this._CustomizationControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CustomizationControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CustomizationControlBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CustomizationControlBase_Toolbars_Dock_Area_Bottom);
            this.Name = "CustomizationControlBase";
            this.Size = new System.Drawing.Size(750, 630);
            this.TabStop = false;
            // The control itself accepts drags so its DragOver handler can refuse drops outside
            // the trees.
            this.AllowDrop = true;
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CustomizationControlBase_DragOver);
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeRibbonLayoutView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlCenterRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbRight)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAvailableItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeAvailableItemView)).EndInit();
            this.flpCollapseLeft.ResumeLayout(false);
            this.flpCollapseLeft.PerformLayout();
            this.pnlCenterLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBottom)).EndInit();
            this.tlpBottomRight.ResumeLayout(false);
            this.tlpBottomRight.PerformLayout();
            this.pnlBottomRight.ResumeLayout(false);
            this.pnlBottomLeft.ResumeLayout(false);
            this.pnlBottomLeft.PerformLayout();
            this.bgPanel.ClientArea.ResumeLayout(false);
            this.bgPanel.ResumeLayout(false);
            this.ResumeLayout(false);
		 }
        #endregion InitializeComponent
        #region Controls Memberes

		#region Controls

		/// <summary>
		/// Container created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		protected System.Windows.Forms.Panel pnlCenterRight;
		protected System.Windows.Forms.Panel pnlLeft;
		protected System.Windows.Forms.Panel pnlCenterLeft;
		private Infragistics.Win.Misc.UltraButton btnAdd;

		/// <summary>
		/// The right tree shows and edits the live ribbon layout.
		/// </summary>
		protected UltraTree treeRibbonLayoutView;
		/// <summary>
		/// The left tree lists items from the private copy of the manager.
		/// </summary>
		protected UltraTree treeAvailableItemView;
		protected System.Windows.Forms.Panel panelRight;
		private Infragistics.Win.Misc.UltraButton btnMoveDown;
		private Infragistics.Win.Misc.UltraButton btnMoveUp;
		private LinkLabel llCollapseAllLeft;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cboAvailableItems;
		protected Infragistics.Win.Misc.UltraGroupBox gbLeft;
		protected Infragistics.Win.Misc.UltraGroupBox gbRight;
		protected Infragistics.Win.Misc.UltraGroupBox gbBottom;
		protected Infragistics.Win.Misc.UltraLabel lblHeader;
		protected System.Windows.Forms.Panel pnlBottomLeft;
		private Infragistics.Win.Misc.UltraLabel lblImportExport;
		private Infragistics.Win.Misc.UltraLabel lblReset;
		protected System.Windows.Forms.Panel pnlBottomRight;
		private Infragistics.Win.Misc.UltraButton btnExport;
		private Infragistics.Win.Misc.UltraDropDownButton btnReset;
		private Infragistics.Win.Misc.UltraButton btnImport;
		protected ImageList imageList1;

		protected Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private FlowLayoutPanel flpCollapseLeft;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CustomizationControlBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CustomizationControlBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CustomizationControlBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CustomizationControlBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel bgPanel;
        protected TableLayoutPanel tlpBottomRight;
        /// <summary>
        /// Shows every error, warning and confirmation message of the control.
        /// </summary>
        private UltraMessageBoxManager messageBoxManager;
        /// <summary>
        /// Owns the layout context menu and the reset drop-down.
        /// </summary>
        private UltraToolbarsManager contextMenuManager;

		#endregion Controls

		#endregion Controls Memberes
    }
	#endregion CustomizationControlBase
} 
