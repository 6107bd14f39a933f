#region Using directives

using System;
using System.Text;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;


using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;

using RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode;
using ValueListDisplayStyle = Infragistics.Win.ValueListDisplayStyle;
using Rectangle = System.Drawing.Rectangle;
using CheckState = System.Windows.Forms.CheckState;
using Cursor = System.Windows.Forms.Cursor;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

using CancelableNodeEventArgs = Infragistics.Win.UltraWinTree.CancelableNodeEventArgs;




#endregion Using directives
// *  This file contains default implementation of the IFilterUIProvider interface.
namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	#region UltraGridFilterUIProvider

	/// <summary>
	/// The grid's filter UI: a popup menu built with a toolbars manager. It holds a Clear Filter
	/// item, a type-specific filter submenu and a check-box tree of the column's values, with
	/// optional OK/Cancel buttons. Selections become ColumnFilter objects applied through
	/// UltraGridFilterRow.ApplyNewFiltersHelper.
	/// </summary>
	[ToolboxItem(true),
	Infragistics.Shared.LocalizedDescription("LD_UltraGridFilterUIProvider"),
	LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider)),
	Infragistics.Shared.UltraLicense("UltraGridFilterUIProvider"),
	ToolboxBitmap(typeof(SupportDialogsAssemblyStyleInfo), @"ToolboxBitmaps.CLR2.UltraGridFilterUIProvider.png")]
	public class UltraGridFilterUIProvider : UltraStylableComponent, Infragistics.Win.UltraWinGrid.IFilterUIProvider, IFilterUIProviderEx,
		Infragistics.Shared.IUltraLicensedComponent
		
	{
		private const OperandListFilterBehavior DefaultOperandListFilterBehavior = (OperandListFilterBehavior)1;
		private const string MAINMENU_KEY = "Main_Filter_Menu";
		internal const string OK_CANCEL_KEY = "OkCancel";
		/// <summary>
		/// Marks useOsThemesResolved as not yet computed.
		/// </summary>
		private const byte ResolvedValueUnset = 255;

		private Infragistics.Shared.UltraLicense license;

		private FilterEditor filterCellEditor = null;

		private FilterToolbarsManager toolbarsManager = null;

		private FilterUIProviderMenuSettings menuSettings = null;

		private FilterUIProviderTreeSettings treeSettings = null;

		/// <summary>
		/// Source of keys for filter tools without an Id. It is never reset, so generated keys do
		/// not repeat.
		/// </summary>
		private int lastNullId = 0;

		/// <summary>
		/// Weak references, so the provider does not keep the grid's objects alive.
		/// </summary>
		private WeakReference lastColumnFilter;

		private WeakReference rows = null;

		private FilterTree tree = null;

		private FilterUIProviderViewStyle viewStyle;
	
		private Dictionary<SpecialFilterOperand, bool> checkedSpecialOperands = null;
		private PopupMenuTool mainPopupTool = null;
		/// <summary>
		/// Set by user check changes. ApplyTreeSelection uses it to skip rebuilding an unchanged
		/// filter.
		/// </summary>
		private bool treeHasChanges = false;
		/// <summary>
		/// Makes OnTreeAfterCheck and OnTreeBeforeCheck do nothing while check states are set in
		/// code.
		/// </summary>
		private bool isInitializingTree = false;
		private Dictionary<object, bool> existingEqualsFilterConditionValues = null;
		private Dictionary<string, DateHierarchyLevel> existingDateFilterOperands = null;

		// Set when the current list contains a tree tool so the OK/Cancel buttons are shown
		private bool currentListHasTree = false;

		/// <summary>
		/// ShowOkCancelResolved as it was when the popup was shown.
		/// </summary>
		private bool lastShowOkCancel = false;
		private bool isOkButtonEnabled = false;
		private FilterToolbarsManager.TBOkCancelButtonsTool okCancelButtonsTool = null;
		/// <summary>
		/// True when the tree was populated with every node checked because the column had no
		/// filter.
		/// </summary>
		private bool isSelectAllInitiallyChecked = false;
		/// <summary>
		/// The custom filter button matching the current filter, or None.
		/// </summary>
		private CustomFilterButtonType checkedDialogType = CustomFilterButtonType.None;
		private IUIElementDrawFilter drawFilter = null;
		private IUIElementCreationFilter creationFilter = null;
		private FilterUIProviderButtonSettings buttonSettings = null;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private byte useOsThemesResolved = ResolvedValueUnset;
		private OperandListFilterBehavior operandListFilterBehavior = DefaultOperandListFilterBehavior;
		private bool isTreeChecked = false;
		private ActionButtonType activeButton;
		private List<FilterTool> lastShownFilters = null;

		private UltraTreeNode selectAllNode = null;
		private UltraTreeNode blanksNode = null;
		private UltraTreeNode errorsNode = null;
		private UltraTreeNode nonErrorsNode = null;

		/// <summary>
		/// Stands in for null as a dictionary key, since Dictionary rejects null keys.
		/// </summary>
		private static readonly object NullDictionaryKey = new object();

		#region About

		/// <summary>
		/// Displays the About dialog for the component.
		/// </summary>
		[DesignOnly(true),
		ParenthesizePropertyName(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		LocalizedCategory("LC_Design"),
		LocalizedDescription("UltraGridFilterUIProvider_P_About"),
		System.ComponentModel.Editor( typeof( Infragistics.Shared.AboutDialogEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		public object About
		{
			get { return null; }
		}

		#endregion About

		#region License

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion License

		/// <summary>
		/// Configures how the ok, cancel and reset buttons are displayed on the FUIP
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("FilterUIProvider_P_ButtonSettings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FilterUIProviderButtonSettings ButtonSettings
		{
			get
			{
				// Created on demand and hooked to OnSubObjectPropChanged, so later changes reach
				// the tree and toolbars manager.
				if ( this.buttonSettings == null )
				{
					this.buttonSettings = new FilterUIProviderButtonSettings( );
					this.buttonSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}

				return this.buttonSettings;
			}
		}

		/// <summary>
		/// Returns true if the button settings need to be serialized.
		/// </summary>
		protected bool ShouldSerializeButtonSettings()
		{
			// A settings object that was never created has nothing to serialize.
			return null != this.buttonSettings && this.buttonSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the FUIP's button settings properties to their default values.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetButtonSettings()
		{
			// Checking first avoids creating the settings object just to reset it.
			if ( this.ShouldSerializeButtonSettings() )
				this.ButtonSettings.Reset();
		}

		/// <summary>
		/// Returns or sets the IUIElementCreationFilter associated with the
		/// UltraGridFilterUIProvider.
		/// </summary>
		/// <remarks>
		/// <p class="body">The creation filter can be used to substitute a different UIElement to be displayed.</p>
		/// </remarks>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set
			{
				if (value != this.creationFilter)
				{
					this.creationFilter = value;

					// Pushed to the tree and manager only if they exist; each one reads the field
					// when it is created.
					if (this.tree != null)
						this.tree.CreationFilter = value;

					if (this.toolbarsManager != null) 
					{
						this.toolbarsManager.CreationFilter = value;
					}

					// notify any watchers of this ui element that a property has changed
					this.NotifyPropChange(PropertyIds.CreationFilter);
				}
			}
		}

		/// <summary>
		/// Returns or sets the IUIElementDrawFilter associated with the
		/// UltraGridFilterUIProvider.
		/// </summary>
		/// <remarks>
		/// <p class="body">The draw filter can be used to hook the drawing of a UIElement. Before the element is drawn, its DrawElement method will be passed an instance of a DrawParams object which can be manipulated by the filter. When the custom drawing is done, the DrawElement method will return a boolean flag indicating whether the UIElement itself should be drawn as well. If false is returned, the DrawElement method of the element's children will not be called and the element will not be drawn at all (the area it occupies will be erased using its parent element's background color). See the UltraWinGrid's SampleDraw sample for an example of how this can be used.</p>
		/// </remarks>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set
			{
				if (value != this.drawFilter)
				{
					this.drawFilter = value;

					if (this.tree != null)
						this.tree.DrawFilter = value;

					if ( this.toolbarsManager != null ) 
					{
						this.toolbarsManager.DrawFilter = value;
					}

					// notify any watchers of this ui element that a property has changed
					this.NotifyPropChange(PropertyIds.DrawFilter);
				}
			}

		}

		/// <summary>
		/// Returns a boolean indicating whether the dropdown list is currently displayed.
		/// </summary>
		[Browsable(false)]
		public bool IsShown
		{
			get 
			{
				return null != this.mainPopupTool && this.mainPopupTool.IsOpen; 
			}
		}

			/// <summary>
			/// Gets or sets whether values are filtered in the drop-down based on values that have been selected in other columns.
			/// </summary>
			/// <remarks>
			/// <p class="body">Setting this property to <b>False</b> will instruct the IFilterUIProvider to filter its data based only on the column's unique values. Setting this property to <b>True</b> will filter the IFilterUIProvider's data by the context of the other currently-selected row filters. For example, consider a grid with three columns: City, Region, and Country. If the user selects <b>Falcon Bay</b> from the City column, you may want to restrict the Region column only to values that are in the <b>Falcon Bay</b> city. Setting <b>OperandListFilterBehavior</b> to <b>False</b> for the Region column's filter UI provider will display all distinct values in the Region column, while setting it to <b>True</b> will display only distinct values of the Region column for rows that already include this filter.</p>
			/// </remarks>
			/// 		
			[ LocalizedCategory("LC_Behavior"),
			LocalizedDescription("FilterUIProvider_P_OperandListFilterBehavior") ]
			public OperandListFilterBehavior OperandListFilterBehavior
			{
				get
				{
					return this.operandListFilterBehavior;
				}
				set
				{
					// Notifies only on an actual change.
					if ( this.operandListFilterBehavior == value )
						return;

					this.operandListFilterBehavior = value;
					this.NotifyPropChange( PropertyIds.OperandListFilterBehavior );
				}
			}

		/// <summary>
		/// Returns true if the OperandListFilterBehavior property needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeOperandListFilterBehavior()
		{
			return operandListFilterBehavior != DefaultOperandListFilterBehavior;
		}

		/// <summary>
		/// Resets the FUIP's OperandListFilterBehavior property to its default value (True).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetShowOperandListFilterBehavior()
		{
			this.OperandListFilterBehavior = DefaultOperandListFilterBehavior;
		}

		/// <summary>
		/// Provides access to the settings used for the FUIP's menu.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the members of this class to configure various settings of the FUIP's menu.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("FilterUIProvider_P_MenuSettings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FilterUIProviderMenuSettings MenuSettings
		{
			get {
				if ( this.menuSettings == null )
				{
					this.menuSettings = new FilterUIProviderMenuSettings( );
					this.menuSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}
				return this.menuSettings; 
			}
		}

		/// <summary>
		/// Returns true if the menu settings need to be serialized.
		/// </summary>
		protected bool ShouldSerializeMenuSettings()
		{
			return null != this.menuSettings && this.menuSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the FUIP's menu settings properties to their default settings.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMenuSettings()
		{
			if ( this.ShouldSerializeMenuSettings() )
				this.MenuSettings.Reset();
		}

		/// <summary>
		/// Provides access to the settings used for the FUIP's tree.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the members of this class to configure various settings of the FUIP's tree.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("FilterUIProvider_P_TreeSettings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FilterUIProviderTreeSettings TreeSettings
		{
			get 
			{
				if ( this.treeSettings == null )
				{
					this.treeSettings = new FilterUIProviderTreeSettings( );
					this.treeSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				}

				return this.treeSettings; 
			}
		}

		/// <summary>
		/// Returns true if the tree settings need to be serialized.
		/// </summary>
		protected bool ShouldSerializeTreeSettings()
		{
			return null != this.treeSettings && this.treeSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the FUIPs tree settings to their default values.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetTreeSettings()
		{
			if ( this.ShouldSerializeTreeSettings() )
				this.TreeSettings.Reset();
		}

		/// <summary>
		/// Indicates whether FilterUIProvider should assume the appearance of the operating system.
		/// </summary>
		[ LocalizedDescription("UltraGridFilterUIProvider_P_UseOsThemes") ]
        [DefaultValue( typeof( DefaultableBoolean ), "Default" )]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set
			{
				if ( this.useOsThemes == value )
					return;

				// Undefined enum values are rejected before anything changes.
				if ( false == System.Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
					throw new InvalidEnumArgumentException( SR.GetString( "LE_V2_Exception_101" ) );

				this.useOsThemes = value;
				// Drops the cached resolved value so the getter recomputes it from the role and
				// the new setting.
				this.useOsThemesResolved = ResolvedValueUnset;

				DefaultableBoolean useOsThemes2 = ( this.UseOsThemesResolved ? DefaultableBoolean.True : DefaultableBoolean.False );

				if ( null != this.toolbarsManager )
					this.toolbarsManager.UseOsThemes = useOsThemes2;

				if ( null != this.tree )
					this.tree.UseOsThemes = useOsThemes2;

                this.NotifyPropChange( PropertyIds.UseOsThemes );
			}
		}

		/// <summary>
		/// Returns a boolean that indicates whether the FUIP will be drawn using the look and feel of the operating system or in the style indicated by the ViewStyle property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns True if OS-specific drawing technique is enabled; otherwise it returns False.</p>
		/// </remarks>
		[ Browsable( false ),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden )
		]
		public bool UseOsThemesResolved
		{
			get
			{
				// Computed once and cached. The setter and the role's OnStyleChanged reset the
				// cache to ResolvedValueUnset. Resolution combines the role's setting with this
				// component's setting in the role's resolution order, with True as the final
				// fallback.
				if ( ResolvedValueUnset == this.useOsThemesResolved )
				{
					ComponentRole role = this.ComponentRole;
					this.useOsThemesResolved = (byte)(DefaultableBoolean)StyleUtilities.CalculateResolvedValue( 
						role != null ? role.ResolutionOrder : ResolutionOrder.Default, 
						role != null ? role.UseOsThemes : DefaultableBoolean.Default, 
						this.UseOsThemes,
						DefaultableBoolean.Default,
						DefaultableBoolean.True );
				}

				return 1 == this.useOsThemesResolved;	
			}
		}

		/// <summary>
		/// Returns or sets the view style of the FUIP
		/// </summary>
		[ LocalizedDescription("FilterUIProvider_P_ViewStyle"),
		LocalizedCategory("LC_Appearance") ]
		public FilterUIProviderViewStyle ViewStyle
		{
			get
			{
				return this.viewStyle;
			}
			set
			{
				if ( this.viewStyle == value )
					return;

				if ( false == System.Enum.IsDefined( typeof( FilterUIProviderViewStyle ), value ) )
					throw new InvalidEnumArgumentException( SR.GetString( "LE_V2_Exception_101" ) );

				this.viewStyle = value;

				// Dirties the cached resolved view style. OnPropertyChanged then restyles the tree
				// and toolbars manager.
				StyleUtils.DirtyCachedPropertyVals( this );

				this.NotifyPropChange( PropertyIds.ViewStyle );
			}
		}

		private FilterUIProviderViewStyle ViewStyleResolved
		{
			get
			{
                object val;
                if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CustomProperty.ViewStyle, out val ) )
                    val = StyleUtils.CachePropertyValue( this, StyleUtils.CustomProperty.ViewStyle, this.ViewStyle, FilterUIProviderViewStyle.Default, FilterUIProviderViewStyle.Default );

                return (FilterUIProviderViewStyle)val;
			}
		}

		/// <summary>
		/// Returns true if the ViewStyle property needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeViewStyle()
		{
			return this.viewStyle != FilterUIProviderViewStyle.Default;
		}

		/// <summary>
		/// Resets the FUIP's ViewStyle to detault
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetViewStyle()
		{
			this.ViewStyle = FilterUIProviderViewStyle.Default;
		}

		#region AfterMenuPopulate Event

		/// <summary>
		/// Occurs after the built in filter menu has been populated. Filter tools may be added, removed or modified by handling this event.
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs before the filter menu is displayed. Parameters passed to the event include a list of FilterTools that will be displayed in the filter menu.</p>
		/// </remarks>
		[LocalizedDescription("FilterUIProvider_E_AfterMenuPopulate")]
		public event AfterMenuPopulateEventHandler AfterMenuPopulate;

		/// <summary>
		/// Raises the AfterMenuPopulate event
		/// </summary>
		protected virtual void OnAfterMenuPopulate( AfterMenuPopulateEventArgs e )
		{
			if ( null != this.AfterMenuPopulate )
				this.AfterMenuPopulate( this, e );
		}
		#endregion AfterMenuPopulate Event

		#region BeforeMenuPopulate Event

		/// <summary>
		/// Occurs before the built in filter menu is populated. The built in menu may be replaced by handling this event.
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs before the filter menu is populated. Parameters passed to the event include a list of FilterTools that will be shown in the filter drop-down. The list of FilterTools will be automatically shown unless this event is handled, canceling the automatically built in menu population and allowing you to show a custom UI.</p>
		/// </remarks>
		[LocalizedDescription("FilterUIProvider_E_BeforeMenuPopulate")]
		public event BeforeMenuPopulateEventHandler BeforeMenuPopulate;

		/// <summary>
		/// Raises the BeforeMenuPopulate event. If event arguments aren't constructed using FilterTools the Handled flag of the event arguments must be set to true to prevent the built in menu from being populated
		/// </summary>
		protected virtual void OnBeforeMenuPopulate( BeforeMenuPopulateEventArgs e )
		{
			if ( null != this.BeforeMenuPopulate )
				this.BeforeMenuPopulate( this, e );
		}
		#endregion BeforeMenuPopulate Event

		#region ButtonToolClick Event

		/// <summary>
		/// Occurs when the user clicks on a FilterButtonTool. This event can be used to customize the behavior of default FilterButtonTools included with FilterUIProvider
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs when the user clicks on a FilterButtonTool. This event can be used to customize the behavior of default FilterButtonTools included with FilterUIProvider or other FilterButtonTools added to FilterUIProvider by the BeforeMenuPopulate event.</p>
		/// </remarks>
		[LocalizedDescription("FilterUIProvider_E_ButtonToolClick")]
		public event ButtonToolClickEventHandler ButtonToolClick;

		/// <summary>
		/// Raises the ButtonToolClick event.
		/// </summary>
		protected virtual void OnButtonToolClick( ButtonToolClickEventArgs e )
		{
			if ( null != this.ButtonToolClick )
				this.ButtonToolClick( this, e );
		}
		#endregion ButtonToolClick Event

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraGridFilterUIProvider"/> class.
		/// </summary>
		public UltraGridFilterUIProvider()
		{
			// A FileNotFoundException from licensing is swallowed, and the component then has no
			// license object.
			try
			{
				this.license = System.ComponentModel.LicenseManager.Validate( typeof( UltraGridFilterUIProvider ), this ) as UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
				// the licensing casued the exception  
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraGridFilterUIProvider"/> class.
		/// </summary>
		/// <param name="container">The <see cref="System.ComponentModel.IContainer"/> that contains the grid.</param>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The container argument is required to make the <see cref="UltraGridFilterUIProvider"/> available in the component tray at design time.</p>
		/// </remarks>
		public UltraGridFilterUIProvider( System.ComponentModel.IContainer container )
			: this( )
		{	
			// A null container is allowed and simply skips registration.
			if ( null != container )
				container.Add( this );
		}	
		#endregion Constructors

		#region AddToolsToMenu


		/// <summary>
		/// Creates toolbar tools for the given filter tools and recurses into submenus. The
		/// OK/Cancel area is added to the main menu afterwards.
		/// </summary>
		private void AddToolsToMenu( PopupMenuTool parent,
			IList<FilterTool> childTools, 
			ValueList cellValues,
			Type dataType )
		{
			if ( null == childTools )
				return;

			foreach ( Infragistics.Win.SupportDialogs.FilterUIProvider.FilterTool childTool in childTools )
			{
				// Keys must be unique within the toolbars manager. An empty Id takes the next
				// lastNullId value; since lastNullId is never reset, generated keys keep growing
				// across shows. An Id already in use gets the first free numeric suffix: "Equals"
				// becomes "Equals_1", then "Equals_2".
				string childToolKey = childTool.Id;

				// First check to see if the Id in the filterTool is null or empty
				if (string.IsNullOrEmpty(childToolKey))
				{
					// Get a unique id for the tool
					childToolKey = this.lastNullId++.ToString();
				}
				// Otherwise, check to see if the Id already exists.
				else if ( this.ToolbarsManager.Tools.Exists( childToolKey ) )
				{
					int count = 1;
					string tempChildToolKey;
					// loop until we find a key that doesnt correlate to an existing tool
					while ( this.ToolbarsManager.Tools.Exists( 
						tempChildToolKey = string.Format( "{0}_{1}", childToolKey, count++ ) ) )
					{
					}
					childToolKey = tempChildToolKey;
				}

				// depending on what type of tool this is, do the appropriate thing
				if ( childTool is FilterMenuTool )
				{
					FilterMenuTool menuTool = (FilterMenuTool)childTool;

					// The submenu is registered first and its own items are then added under it
					// recursively.
					PopupMenuTool menu = new FilterToolbarsManager.TBFilterMenuTool( childToolKey );

                    // support the checked property
                    if ( menuTool.Checked )
                    {
                        menu.Checked = true;
                        if ( menuTool.HasCheckedAppearance )
                            menu.SharedProps.AppearancesSmall.PressedAppearance = menuTool.CheckedAppearance;
                    }

					this.RegisterTool( menu, parent, childTool );

					this.AddToolsToMenu( menu, menuTool.Tools, cellValues, dataType );
				}
				else
				{
					ToolBase tool = null;

					if ( childTool is FilterTreeTool )
					{
						FilterToolbarsManager.TBFilterControlContainerTool treeContainer = new FilterToolbarsManager.TBFilterControlContainerTool( childToolKey );
						// A single tree instance serves every show. It is repopulated here and
						// hosted by this new container.
						this.PopulateTree( (FilterTreeTool)childTool, cellValues, dataType );

						this.Tree.ControlContainer = treeContainer;

						treeContainer.Control = this.Tree;

						tool = treeContainer;

						// register the fact that the current list has a tree tool
						this.currentListHasTree = true;

                        // support the checked property
                        if ( childTool.Checked )
                        {
                            treeContainer.IsChecked = true;
                            if ( childTool.HasCheckedAppearance )
                                treeContainer.SharedProps.AppearancesSmall.PressedAppearance = childTool.CheckedAppearance;
                        }
					}
					else if ( childTool is FilterButtonTool )
					{
						FilterButtonTool btn = (FilterButtonTool)childTool;
						FilterToolbarsManager.TBFilterButtonTool btnTool = new FilterToolbarsManager.TBFilterButtonTool( childToolKey, btn );

                        // support the checked property
                        if ( btn.Checked )
                        {
                            btnTool.Checked = true;
                            if ( btn.HasCheckedAppearance )
                                btnTool.SharedProps.AppearancesSmall.PressedAppearance = btn.CheckedAppearance;
                        }

						btnTool.ToolClick += new ToolClickEventHandler( this.OnTBButtonToolClick );

						tool = btnTool;
					}

					// A FilterTool that is not a menu, tree or button leaves tool null, and
					// RegisterTool then ignores it.
					this.RegisterTool( tool, parent, childTool ); 

				}
			}

			// if we need to show the OK/Cancel buttons, add them after we have added all of the items.
			// They are only shown if the current list has a tree tool.
			if ( this.ShowOkCancelResolved && parent.Key == MAINMENU_KEY && this.currentListHasTree )
			{
				// Only the main menu gets the button area, placed last. currentListHasTree is also
				// set by a tree inside a submenu.
				this.ToolbarsManager.Tools.Add( this.OkCancelButtonsTool );
				parent.Tools.AddTool( OK_CANCEL_KEY );
			}
		}

		#endregion AddToolsToMenu

		#region ApplyTreeSelection 

		/// <summary>
		/// Turns the tree's check states into a new column filter and applies it. Each checked node
		/// becomes one alternative of a single Or filter. A checked select-all node applies an
		/// empty filter, which removes filtering for the column.
		/// </summary>
		private void ApplyTreeSelection( )
		{
			// if there are no changes made in the tree and
			// the columnfilter's OperandListFilterBehavior is set to
			// none, there is no need to reset the column filter. The
			// fast way of resetting a column filter results in all the rows 
			// being unfiltered and refiltered from the scratch. This happens
			// if we pass in a column filter with all the filter conditions
			// cleared out.
			if ( !treeHasChanges )
			{
				// A filter that matched a custom filter button is also kept when the tree was not
				// touched. In that case PopulateTree leaves every node unchecked, so applying the
				// tree would replace the custom condition.
				if ( this.OperandListFilterBehaviorResolved == OperandListFilterBehavior.None
					|| this.checkedDialogType != CustomFilterButtonType.None
					)
				{
					return;
				}
			}

			ColumnFilter columnFilter = this.LastColumnFilter;

			if ( columnFilter == null )
				return;

			RowsCollection rows = this.Rows;

			ColumnFilter newColumnFilter = new ColumnFilter( columnFilter.Column, FilterLogicalOperator.Or );
			newColumnFilter.ClearFilterConditions( );

			UltraGridFilterRow oldFilterRow = null != rows
				? rows.FilterRow
				: null;

			// The Contains test matters because selectAllNode can still point at a node from an
			// earlier population that is no longer in the tree.
			if ( null != this.selectAllNode &&
				this.selectAllNode.CheckedState == CheckState.Checked &&
				this.Tree.Nodes.Contains( this.selectAllNode ) )
			{
				UltraGridFilterRow.ApplyNewFiltersHelper( columnFilter, newColumnFilter,
					oldFilterRow,
					true,	// restoreOldFilterRowIfFiltersAreTheSame
					null != rows ? rows : null );
				return;
			}

			Type underlyingType = Utilities.GetUnderlyingType( newColumnFilter.Column.DataType );

			foreach ( UltraTreeNode childNode in this.Tree.Nodes )
			{
				if ( childNode == this.selectAllNode )
					continue;

				// Indeterminate nodes are not skipped, so partially checked date branches still
				// reach ApplyTreeSelectionHelper.
				if ( CheckState.Unchecked == childNode.CheckedState )
					continue;

				// Blanks becomes one Equals condition on BlanksClass.Value, not one condition per
				// empty form.
				if( childNode == this.blanksNode )
				{
					newColumnFilter.FilterConditions.Add( new TreeFilterCondition( 
						FilterComparisionOperator.Equals, BlanksClass.Value ) );
					continue;
				}

				// Error nodes use TreeDataErrorFilterCondition so the next BuildCheckedLists
				// recognises them as made by the tree.
				if ( childNode == this.errorsNode )
				{
					newColumnFilter.FilterConditions.Add( new TreeDataErrorFilterCondition( true ) );
					continue;
				} 				

				if ( childNode == this.nonErrorsNode )
				{
					newColumnFilter.FilterConditions.Add( new TreeDataErrorFilterCondition( false ) );
					continue;

				}

				if ( underlyingType == typeof( System.DateTime ) &&
					childNode is DateTreeNode )
				{
					ApplyTreeSelectionHelper( (DateTreeNode)childNode, newColumnFilter );
					continue;
				}

        // A tag that is already a FilterCondition is added unchanged. Any other tag, null
        // included, becomes an Equals condition wrapped in TreeFilterCondition, so
        // BuildCheckedLists treats it as coming from the tree.
        FilterCondition filterCondition = childNode.Tag as FilterCondition;
				if ( filterCondition != null )
					newColumnFilter.FilterConditions.Add( filterCondition );
				else
					newColumnFilter.FilterConditions.Add( 
						new TreeFilterCondition( FilterComparisionOperator.Equals, childNode.Tag ) );
			}

			UltraGridFilterRow.ApplyNewFiltersHelper( columnFilter, newColumnFilter,
				oldFilterRow,
				true,	// restoreOldFilterRowIfFiltersAreTheSame
				null != rows ? rows : null );
		}

		#endregion // ApplyTreeSelection 

		#region ApplyTreeSelectionHelper

		// Adds a condition for a fully checked date node, or descends into a partially checked one
		private static void ApplyTreeSelectionHelper( DateTreeNode dateNode, ColumnFilter newColumnFilter )
		{
			if ( null == dateNode )
				return;

			if ( dateNode.CheckedState == CheckState.Checked )
			{
				// A fully checked node covers its whole period with one operand and its children
				// are not visited. For example, a checked March 2021 month node adds one
				// Month-level operand rather than one per day.
				DateHierarchyFilterOperand operand = new DateHierarchyFilterOperand( (DateTime)dateNode.Tag, dateNode.HierarchyLevel );
				newColumnFilter.FilterConditions.Add( new TreeFilterCondition( FilterComparisionOperator.Equals, operand ) );
				return;
			}

			// Unchecked nodes add nothing; only indeterminate nodes are walked further.
			if ( dateNode.CheckedState == CheckState.Indeterminate && dateNode.HasNodes )
			{
				foreach ( UltraTreeNode childNode in dateNode.Nodes )
					ApplyTreeSelectionHelper( childNode as DateTreeNode, newColumnFilter );
			}
		}

		#endregion // ApplyTreeSelectionHelper

		#region BuildCheckedLists

		/// <summary>
		/// Reads the current column filter and records what the menu and tree should show as
		/// selected. Date hierarchy operands go to ExistingDateFilterOperands and other Equals
		/// special operands to CheckedSpecialOperands. Equality values go to
		/// ExistingEqualsFilterConditionValues. A filter that maps to a custom filter button sets
		/// checkedDialogType. BuildFilterSubmenu and PopulateTree read all of this, so it must run
		/// before them on every show.
		/// </summary>
		private void BuildCheckedLists( )
		{
			ColumnFilter colFilter = this.LastColumnFilter;
			if ( colFilter == null )
				return;

			// Starts true only when the filter has conditions. Any condition claimed by the tree
			// or by a special operand clears it, and only a filter left unclaimed is matched
			// against the custom filter buttons below. With no conditions it stays false and
			// checkedDialogType stays None.
			bool noSpecialConditions = colFilter.FilterConditions.Count > 0;
			this.isTreeChecked = false;

			this.checkedDialogType = CustomFilterButtonType.None;

			this.CheckedSpecialOperands.Clear( );

			this.ExistingDateFilterOperands.Clear( );

			this.ExistingEqualsFilterConditionValues.Clear( );

			// Plain Equals conditions are only reflected in the tree when there is a single
			// condition or the conditions are or'ed together.
			bool reflectPlainConditionsInTree = colFilter.FilterConditions.Count == 1 
				|| FilterLogicalOperator.Or == colFilter.LogicalOperator;

			// Plain conditions are gathered here and handled after the loop, because a special
			// operand later in the list can still turn reflectPlainConditionsInTree off.
			List<FilterCondition> extraFC = new List<FilterCondition>( );

			foreach ( FilterCondition filterCondition in colFilter.FilterConditions )
			{
				SpecialFilterOperand specialOperand = filterCondition.CompareValue as SpecialFilterOperand;

				if ( specialOperand != null && filterCondition.ComparisionOperator == FilterComparisionOperator.Equals )
				{
					noSpecialConditions = false;
					// Once a special operand is seen, the extraFC pass below is skipped entirely,
					// including for plain conditions collected before this one.
					reflectPlainConditionsInTree = false;

					DateHierarchyFilterOperand dateFilterOperand = specialOperand as DateHierarchyFilterOperand;

					if ( null != dateFilterOperand )
					{
						this.isTreeChecked = true;

						// construct the string for the operand and add it to the dictionary
						string s = GetTreeFilterKey( dateFilterOperand.Value, dateFilterOperand.Level );
						if ( !this.ExistingDateFilterOperands.ContainsKey( s ) )
						{
							this.ExistingDateFilterOperands.Add( s, dateFilterOperand.Level );
						}	
					}
					else if ( !this.CheckedSpecialOperands.ContainsKey( specialOperand ) )
					{
						this.CheckedSpecialOperands.Add( specialOperand, true );
					}
				}
				else if ( filterCondition is TreeFilterCondition ||
					filterCondition is TreeDataErrorFilterCondition )
				{
					noSpecialConditions = false;

					this.isTreeChecked = true;

					// add the condition value to a dictionary 
					if ( filterCondition.ComparisionOperator == FilterComparisionOperator.Equals )
					{
						// Dictionary keys cannot be null, so a null compare value is stored under
						// NullDictionaryKey. PopulateTree looks values up the same way.
						object compValue = filterCondition.CompareValue ?? NullDictionaryKey;

						if ( !this.ExistingEqualsFilterConditionValues.ContainsKey( compValue ) )
							this.ExistingEqualsFilterConditionValues.Add( compValue, true );
					}
				}
				else
				{
				    if ( reflectPlainConditionsInTree )
						extraFC.Add( filterCondition );
				}
			}

			if ( reflectPlainConditionsInTree )
			{
				foreach ( FilterCondition filterCondition in extraFC )
				{
					Type fcType = filterCondition.GetType( );
					// Only the exact FilterCondition type with Equals becomes a tree value. Other
					// subclasses, except DataErrorFilterCondition, are stored as the condition
					// object itself. ApplyTreeSelection re-adds such a condition unchanged when a
					// node's Tag is that object.
					if ( typeof( FilterCondition ) == fcType )
					{
						if ( filterCondition.ComparisionOperator == FilterComparisionOperator.Equals )
						{
							noSpecialConditions = false;

							this.isTreeChecked = true;

							// add the condition value to a dictionary 
							object compValue = filterCondition.CompareValue ?? NullDictionaryKey;

							if ( !this.ExistingEqualsFilterConditionValues.ContainsKey( compValue ) )
								this.ExistingEqualsFilterConditionValues.Add( compValue, true );
						}
						
					}
					else if ( typeof( DataErrorFilterCondition ) != fcType )
					{
						noSpecialConditions = false;

						this.isTreeChecked = true;

						// add the condition value to a dictionary 
						object compValue = filterCondition;

						if ( !this.ExistingEqualsFilterConditionValues.ContainsKey( compValue ) )
							this.ExistingEqualsFilterConditionValues.Add( compValue, true );
					}
				}
			}

			if ( noSpecialConditions )
			{
				bool buttonTypeSet = false;
				// A single condition selects the button matching its operator. Operators not
				// listed leave buttonTypeSet false.
				if ( colFilter.FilterConditions.Count == 1 )
				{
					FilterCondition filterCondition = colFilter.FilterConditions[0];

					switch( filterCondition.ComparisionOperator )
					{
						case FilterComparisionOperator.GreaterThan:

							if ( Utilities.GetUnderlyingType( colFilter.Column.DataType ) == typeof( System.DateTime ) )
								this.checkedDialogType = CustomFilterButtonType.After;
							else
								this.checkedDialogType = CustomFilterButtonType.After;

							buttonTypeSet = true;
							break;
						case FilterComparisionOperator.LessThan:
							if ( Utilities.GetUnderlyingType( colFilter.Column.DataType ) == typeof( System.DateTime ) )
								this.checkedDialogType = CustomFilterButtonType.Before;
							else
								this.checkedDialogType = CustomFilterButtonType.Before;									
							buttonTypeSet = true;
							break;
						case FilterComparisionOperator.Equals:
						case FilterComparisionOperator.NotEquals:
						case FilterComparisionOperator.LessThanOrEqualTo:
						case FilterComparisionOperator.GreaterThanOrEqualTo:
						case FilterComparisionOperator.StartsWith:
						case FilterComparisionOperator.EndsWith:
						case FilterComparisionOperator.Contains:
						case FilterComparisionOperator.DoesNotContain:
							// This cast relies on each listed FilterComparisionOperator having the
							// same numeric value as its corresponding CustomFilterButtonType.
							// OnTBButtonToolClick casts the other way.
							this.checkedDialogType = (CustomFilterButtonType)filterCondition.ComparisionOperator;
							buttonTypeSet = true;
							break;
					}
				}

				// Two conditions count as Between when one is GreaterThanOrEqualTo and the other
				// LessThanOrEqualTo, in either order.
				if ( colFilter.FilterConditions.Count == 2 )
				{
					FilterCondition filterCondition1 = colFilter.FilterConditions[0];
					FilterCondition filterCondition2 = colFilter.FilterConditions[1];

					if ( ( filterCondition1.ComparisionOperator == FilterComparisionOperator.GreaterThanOrEqualTo && filterCondition2.ComparisionOperator == FilterComparisionOperator.LessThanOrEqualTo ) ||
						( filterCondition1.ComparisionOperator == FilterComparisionOperator.LessThanOrEqualTo && filterCondition2.ComparisionOperator == FilterComparisionOperator.GreaterThanOrEqualTo ) )
					{
						this.checkedDialogType = CustomFilterButtonType.Between;
						buttonTypeSet = true;
					}
				}

				// An unrecognised filter, or a button not offered for the column type (for example
				// BeginsWith on a numeric column), falls back to Custom so the Custom Filter item
				// shows as checked.
				if ( buttonTypeSet == false ||
					false == DoesButtonTypeMatchDataType( this.checkedDialogType, Utilities.GetUnderlyingType( colFilter.Column.DataType ) ) )
				{
					this.checkedDialogType = CustomFilterButtonType.Custom;
				}
			}
		}

		#endregion BuildCheckedLists

		#region BuildFilterSubmenu

		private FilterMenuTool BuildFilterSubmenu( Type dataType )
		{
			FilterMenuTool filterSubMenu = null;
			FilterButtonTool filterButtonTool = null;

			bool menuHasCustomFilterOption = false;

			// Copied into a new list because the date helpers remove the operands they place.
			// Whatever remains is listed later in its own group.
			List<SpecialFilterOperand> specialOperands = new List<SpecialFilterOperand>( SpecialFilterOperands.GetRegisteredOperands( dataType ) );

			if ( dataType == typeof( System.DateTime ) )
			{
				menuHasCustomFilterOption = true;

				filterSubMenu = new FilterMenuTool( "Date Filters", SR.GetString( "FilterUIProvider_Menu_DateFilters" ) );

				// the first group will only have an equals operator
				filterButtonTool = new FilterCustomButtonTool( "Equals",
					SR.GetString( "UltraGridFilterUIProvider_EqualsOperand" ),
					CustomFilterButtonType.Equals );
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.Equals )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// second group is the comparison to one value -- before, after
				filterButtonTool = new FilterCustomButtonTool( "Before",
					SR.GetString( "UltraGridFilterUIProvider_BeforeOperand" ),
					CustomFilterButtonType.Before );
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.Before )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "After",
					SR.GetString( "UltraGridFilterUIProvider_AfterOperand" ),
					CustomFilterButtonType.After );
				if ( this.checkedDialogType == CustomFilterButtonType.After )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// third group is the comparison to one value -- between values
				filterButtonTool = new FilterCustomButtonTool( "Between",
					SR.GetString( "UltraGridFilterUIProvider_BetweenOperand" ),
					CustomFilterButtonType.Between );
				if ( this.checkedDialogType == CustomFilterButtonType.Between )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				List<FilterOperandTool> specialOperandList = this.BuildSpecialDateOperandList( specialOperands );
				if ( specialOperandList != null )
				{
					foreach ( FilterOperandTool filterOperandTool in specialOperandList )
					{
						if ( this.CheckedSpecialOperands.ContainsKey( filterOperandTool.Operand ) )
							filterOperandTool.Checked = true;

						filterSubMenu.Tools.Add( filterOperandTool );
					}
				}

				List<FilterOperandTool> specialOperandPeriodList = this.BuildSpecialDateOperandPeriodList( specialOperands );
				// Period operands go into their own submenu, which is shown only when at least one
				// of them is registered.
				if ( specialOperandPeriodList != null && specialOperandPeriodList.Count > 0 )
				{
					FilterMenuTool periodSubMenu = new FilterMenuTool( "All Dates in the Period", SR.GetString( "UltraGridFilterUIProvider_AllDatesInPeriod_Menu" ) );
					periodSubMenu.IsFirstInGroup = true;
					foreach ( FilterOperandTool filterOperandTool in specialOperandPeriodList )
						periodSubMenu.Tools.Add( filterOperandTool );

					filterSubMenu.Tools.Add( periodSubMenu );
				}
			}
			else if ( Utilities.IsNumericType( dataType ) )
			{
				menuHasCustomFilterOption = true;

				filterSubMenu = new FilterMenuTool( "Number Filters", SR.GetString( "FilterUIProvider_Menu_NumberFilters" ) );

				// first group is the equals and doesnt equal operators
				filterButtonTool = new FilterCustomButtonTool( "Equals",
					SR.GetString( "UltraGridFilterUIProvider_EqualsOperand" ),
					CustomFilterButtonType.Equals );
				if ( this.checkedDialogType == CustomFilterButtonType.Equals )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Does Not Equal",
					SR.GetString( "UltraGridFilterUIProvider_DoesNotEqualOperand" ),
					CustomFilterButtonType.DoesNotEqual );
				if ( this.checkedDialogType == CustomFilterButtonType.DoesNotEqual )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// second group is the inequalities
				filterButtonTool = new FilterCustomButtonTool( "Greater Than",
					SR.GetString( "UltraGridFilterUIProvider_GreaterThanOperand" ),
					CustomFilterButtonType.After );
				// Numeric Greater Than and Less Than reuse the After and Before button types, the
				// same values BuildCheckedLists assigns for GreaterThan and LessThan.
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.After )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Greater Than Or Equal To",
					SR.GetString( "UltraGridFilterUIProvider_GreaterThanOrEqualToOperand" ),
					CustomFilterButtonType.GreaterThanOrEqualTo );
				if ( this.checkedDialogType == CustomFilterButtonType.GreaterThanOrEqualTo )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Less Than",
					SR.GetString( "UltraGridFilterUIProvider_LessThanOperand" ),
					CustomFilterButtonType.Before );
				if ( this.checkedDialogType == CustomFilterButtonType.Before )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Less Than Or Equal To",
					SR.GetString( "UltraGridFilterUIProvider_LessThanOrEqualToOperand" ),
					CustomFilterButtonType.LessThanOrEqualTo );
				if ( this.checkedDialogType == CustomFilterButtonType.LessThanOrEqualTo )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// third group is the comparison to one value -- between values
				filterButtonTool = new FilterCustomButtonTool( "Between",
					SR.GetString( "UltraGridFilterUIProvider_BetweenOperand" ),
					CustomFilterButtonType.Between );
				if ( this.checkedDialogType == CustomFilterButtonType.Between )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

            }
			else if ( dataType == typeof( string ) )
			{
				menuHasCustomFilterOption = true;

				filterSubMenu = new FilterMenuTool( "Text Filters", SR.GetString( "FilterUIProvider_Menu_TextFilters" ) );

				// first group is the equals and doesnt equal operators
				filterButtonTool = new FilterCustomButtonTool( "Equals",
					SR.GetString( "UltraGridFilterUIProvider_EqualsOperand" ),
					CustomFilterButtonType.Equals );
				if ( this.checkedDialogType == CustomFilterButtonType.Equals )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Does Not Equal",
					SR.GetString( "UltraGridFilterUIProvider_DoesNotEqualOperand" ),
					CustomFilterButtonType.DoesNotEqual );
				if ( this.checkedDialogType == CustomFilterButtonType.DoesNotEqual )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// second group is the begins with and ends with operators
				filterButtonTool = new FilterCustomButtonTool( "Begins With",
					SR.GetString( "UltraGridFilterUIProvider_BeginsWithOperand" ),
					CustomFilterButtonType.BeginsWith );
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.BeginsWith )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Ends With",
					SR.GetString( "UltraGridFilterUIProvider_EndsWithOperand" ),
					CustomFilterButtonType.EndsWith );
				if ( this.checkedDialogType == CustomFilterButtonType.EndsWith )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				// third group is the contains operators
				filterButtonTool = new FilterCustomButtonTool( "Contains",
					SR.GetString( "UltraGridFilterUIProvider_ContainsOperand" ),
					CustomFilterButtonType.Contains );
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.Contains )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );

				filterButtonTool = new FilterCustomButtonTool( "Does Not Contain",
					SR.GetString( "UltraGridFilterUIProvider_DoesNotContainOperand" ),
					CustomFilterButtonType.DoesNotContain );
				if ( this.checkedDialogType == CustomFilterButtonType.DoesNotContain )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );
            }

			// Now display any special operands that belong to the data type of this menu and but we havent already
			// displayed yet. We will display these under a separate group
			if ( null != specialOperands && specialOperands.Count > 0 )
			{
				// Columns of other types get a Custom Filters menu only when special operands are
				// registered for them. With none, this method returns null and no filter submenu
				// is shown.
				if ( null == filterSubMenu )
					filterSubMenu = new FilterMenuTool( "Custom Filters", SR.GetString( "FilterUIProvider_Menu_CustomFilters" ) );

				for ( int i = 0; i < specialOperands.Count; i++ )
				{
					SpecialFilterOperand specialOperand = specialOperands[i];
					FilterOperandTool filterOperandTool = new FilterOperandTool(
						specialOperand.Name,
						specialOperand.DisplayText,
						specialOperand );
						

					if ( this.CheckedSpecialOperands.ContainsKey( specialOperand ) )
						filterOperandTool.Checked = true;

					// mark the first one in the list as the beginning of the group
					if ( i == 0 )
						filterOperandTool.IsFirstInGroup = true;

					filterSubMenu.Tools.Add( filterOperandTool );
				}
			}

			// The Custom Filter item is added only for date, numeric and string columns.
			if ( menuHasCustomFilterOption && filterSubMenu != null )
			{
				filterButtonTool = new FilterCustomButtonTool( "Custom Filter",
					SR.GetString( "UltraGridFilterUIProvider_CustomFilter" ),
					CustomFilterButtonType.Custom );
				filterButtonTool.IsFirstInGroup = true;
				if ( this.checkedDialogType == CustomFilterButtonType.Custom )
					filterButtonTool.Checked = true;
				filterSubMenu.Tools.Add( filterButtonTool );
			}

			return filterSubMenu;
		}

		#endregion BuildFilterSubmenu

		#region BuildSpecialDateOperandList

		/// <summary>
		/// Lays out relative date operands in groups of next, this and last: days, weeks, months,
		/// quarters and years, followed by year to date. Each group starts a menu group, and only
		/// registered operands appear. Returns null when nothing is registered.
		/// </summary>
		private List<FilterOperandTool> BuildSpecialDateOperandList( List<SpecialFilterOperand> specialOperands )
		{
			if ( specialOperands == null || specialOperands.Count == 0 )
				return null;

			List<FilterOperandTool> list = new List<FilterOperandTool>( );

			SpecialFilterOperand[] filterOperands = new SpecialFilterOperand[] { SpecialFilterOperands.Tomorrow,
				 SpecialFilterOperands.Today,
				 SpecialFilterOperands.Yesterday };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.NextWeek,
				 SpecialFilterOperands.ThisWeek,
				 SpecialFilterOperands.LastWeek };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.NextMonth,
				 SpecialFilterOperands.ThisMonth,
				 SpecialFilterOperands.LastMonth };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.NextQuarter,
				 SpecialFilterOperands.ThisQuarter,
				 SpecialFilterOperands.LastQuarter };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.NextYear,
				 SpecialFilterOperands.ThisYear,
				 SpecialFilterOperands.LastYear };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.YearToDate };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			return list;
		}

		#endregion BuildSpecialDateOperandList

		#region BuildSpecialDateOperandPeriodList

		/// <summary>
		/// Quarters, then months, as two groups inside the period submenu. Returns null when
		/// nothing is registered.
		/// </summary>
		private List<FilterOperandTool> BuildSpecialDateOperandPeriodList( List<SpecialFilterOperand> specialOperands )
		{
			if ( specialOperands == null || specialOperands.Count == 0 )
				return null;

			List<FilterOperandTool> list = new List<FilterOperandTool>( );

			SpecialFilterOperand[] filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.Quarter1,
				 SpecialFilterOperands.Quarter2,
				 SpecialFilterOperands.Quarter3,
				 SpecialFilterOperands.Quarter4 };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			filterOperands = new SpecialFilterOperand[] {
				 SpecialFilterOperands.January,
				 SpecialFilterOperands.February,
				 SpecialFilterOperands.March,
				 SpecialFilterOperands.April,
				 SpecialFilterOperands.May,
				 SpecialFilterOperands.June,
				 SpecialFilterOperands.July,
				 SpecialFilterOperands.August,
				 SpecialFilterOperands.September,
				 SpecialFilterOperands.October,
				 SpecialFilterOperands.November,
				 SpecialFilterOperands.December };

			BuildSpecialOperandListHelper( list, specialOperands, filterOperands );

			return list;
		}

		#endregion BuildSpecialDateOperandPeriodList

		#region BuildSpecialOperandListHelper

		/// <summary>
		/// Adds the operands from the group that are registered for the column type, in the group's
		/// order; the first one added starts a menu group. Each operand used is removed from
		/// specialOperands. BuildFilterSubmenu relies on that removal to list only the leftover
		/// operands in its own group.
		/// </summary>
		private void BuildSpecialOperandListHelper( List<FilterOperandTool> list,
			List<SpecialFilterOperand> specialOperands,
			SpecialFilterOperand[] group )
		{
			if ( list == null || specialOperands == null || group == null  )
				return;

			bool firstInGroup = false;

			foreach ( SpecialFilterOperand operand in group )
			{
				if ( specialOperands.Contains( operand ) )
				{
					FilterOperandTool tool = new FilterOperandTool( operand.Name, operand.DisplayText, operand );

					// only set the first in group flag for the first tool
					if ( firstInGroup == false )
					{
						tool.IsFirstInGroup = true;
						firstInGroup = true;
					}

					// we need to check to see if the set is checked
					if ( this.CheckedSpecialOperands.ContainsKey( operand ) )
						tool.Checked = true;

					list.Add( tool );

					// once we have added it we can remove it from the original list
					specialOperands.Remove( operand );
				}
			}
		}

		#endregion BuildSpecialOperandListHelper

		#region BuildToolList

		/// <summary>
		/// Builds the default menu: Clear Filter, a type-specific filter submenu and the value
		/// tree, in that order. If a BeforeMenuPopulate handler sets Handled, it supplies the whole
		/// list; nothing is added and AfterMenuPopulate is not raised. Returns null only when the
		/// column filter is gone.
		/// </summary>
		private List<FilterTool> BuildToolList( Type dataType, ValueList cellValues )
		{
			ColumnFilter columnFilter = this.LastColumnFilter;

			if ( columnFilter == null )
				return null;

			List<FilterTool> childTools = new List<FilterTool>( );
            
			BeforeMenuPopulateEventArgs e = new BeforeMenuPopulateEventArgs( columnFilter, childTools );

			this.OnBeforeMenuPopulate( e );

			if ( e.Handled )
				return childTools;

			// Must run before BuildFilterSubmenu and before isTreeChecked is read, since both
			// depend on the state it records.
			this.BuildCheckedLists( );

			FilterCustomButtonTool clearFilterTool = new FilterCustomButtonTool( "Clear Filter",
				SR.GetString( "FilterUIProvider_Menu_ClearFilter" ),
				CustomFilterButtonType.ClearFilters );
			clearFilterTool.IsFirstInGroup = true;

			// "Clear Filter" menu item is only enabled if there is a filter applied to the column.
			clearFilterTool.Enabled = columnFilter.FilterConditions.Count > 0;
			
			childTools.Add( clearFilterTool );

			FilterMenuTool filterSubMenu = this.BuildFilterSubmenu( dataType );

			if ( filterSubMenu != null )
				childTools.Add( filterSubMenu );

			FilterTreeTool treeTool = new FilterTreeTool( );
			treeTool.IsFirstInGroup = true;

            treeTool.Checked = isTreeChecked;
			
            childTools.Add( treeTool );
            
            AfterMenuPopulateEventArgs e2 = new AfterMenuPopulateEventArgs( columnFilter, childTools );

			this.OnAfterMenuPopulate( e2 );

			return childTools;
		}

		#endregion BuildToolList

		#region DisposeCachedFilterTools

		/// <summary>
		/// Disposes from last to first and empties the list, so a second call does nothing.
		/// </summary>
		private void DisposeCachedFilterTools()
		{
			if ( this.lastShownFilters != null )
			{
				for ( int i = this.lastShownFilters.Count - 1; i >= 0; i-- )
				{
					this.lastShownFilters[i].Dispose( );
				}

				this.lastShownFilters.Clear( );
			}
		}

		#endregion DisposeCachedFilterTools

		#region DirtyButtonAreaElement

		/// <summary>
		/// Makes the OK/Cancel element rebuild its children so a new active or enabled button is
		/// redrawn.
		/// </summary>
		private void DirtyButtonAreaElement()
		{
			if ( null != this.mainPopupTool && this.mainPopupTool.Tools.Exists( OK_CANCEL_KEY ) )
			{
				UIElement ok_CancelArea = this.MainPopupTool.Tools[OK_CANCEL_KEY].UIElement;
				if ( null != ok_CancelArea ) 
					ok_CancelArea.DirtyChildElements( );
			}
		}

		#endregion // DirtyButtonAreaElement

		#region DoesButtonTypeMatchDataType

		/// <summary>
		/// Decides whether a detected button type is offered for the column type. Custom matches
		/// every type. Types other than string, DateTime and numeric match nothing else.
		/// </summary>
		private static bool DoesButtonTypeMatchDataType( CustomFilterButtonType buttonType, Type dataType )
		{
			if ( buttonType == CustomFilterButtonType.Custom )
				return true;

			if ( dataType == typeof( string ) )
			{
				if ( buttonType == CustomFilterButtonType.Equals ||
					buttonType == CustomFilterButtonType.DoesNotEqual ||
					buttonType == CustomFilterButtonType.BeginsWith ||
					buttonType == CustomFilterButtonType.EndsWith ||
					buttonType == CustomFilterButtonType.Contains ||
					buttonType == CustomFilterButtonType.DoesNotContain )
					return true;
			} 
			else if ( dataType == typeof( System.DateTime ) )
			{
				if ( buttonType == CustomFilterButtonType.Equals ||
						buttonType == CustomFilterButtonType.Before ||
						buttonType == CustomFilterButtonType.After ||
						buttonType == CustomFilterButtonType.Between )
					return true;
			}
			else if ( Utilities.IsNumericType( dataType ) )
			{
				if ( buttonType == CustomFilterButtonType.Equals ||
						buttonType == CustomFilterButtonType.DoesNotEqual ||
						buttonType == CustomFilterButtonType.After ||
						buttonType == CustomFilterButtonType.GreaterThanOrEqualTo ||
						buttonType == CustomFilterButtonType.Before ||
						buttonType == CustomFilterButtonType.LessThanOrEqualTo ||
						buttonType == CustomFilterButtonType.Between )
					return true;
			}

			return false;
		}

		#endregion DoesButtonTypeMatchDataType

		#region EnsureCorrectActiveButton

		/// <summary>
		/// Keeps the active button usable. A disabled OK hands over to Cancel. Cancel moves back to
		/// OK once OK is enabled, unless the button area is the active tool of an open popup.
		/// </summary>
		private void EnsureCorrectActiveButton( )
		{
            if ( this.ActiveButton == ActionButtonType.Ok &&
				isOkButtonEnabled == false )
			{
				this.ActiveButton = ActionButtonType.Cancel;
				return;
			}

            if ( this.ActiveButton == ActionButtonType.Cancel &&
				// Also check whether the popup is open. Between repopulating the filter provider and the
				// resulting deactivation of the old tools, the active tool may still be the old
				// Ok/Cancel buttons tool.
                ( !( this.ToolbarsManager.ActiveTool is FilterToolbarsManager.TBOkCancelButtonsTool ) ||
				! this.MainPopupTool.IsOpen ) )
			{
				if ( this.isOkButtonEnabled )
					this.ActiveButton = ActionButtonType.Ok;
			}
		}

		#endregion EnsureCorrectActiveButton

		#region GetTreeFilterKey

		/// <summary>
		/// Builds the key that links an existing DateHierarchyFilterOperand (recorded in
		/// BuildCheckedLists) to the date node that should show as checked (PopulateTree and
		/// PopulateTreeHelper). Both sides must call this with the same level or nothing matches.
		/// Only the fields down to the given level take part, so any date inside that period yields
		/// the same key. Numbers are not zero-padded. For 5 March 2021 14:07:09.250 the keys are
		/// "2021-3" at Month, "2021-3-5" at Day, "2021-3-5-14" at Hour, "2021-3-5 14:7" at Minute
		/// and "2021-3-5 14:7:9:250" at Flat. Levels not listed, Default among them, return null.
		/// </summary>
		internal static string GetTreeFilterKey( DateTime date, DateHierarchyLevel level )
		{
			switch ( level )
			{
				case DateHierarchyLevel.Flat:
					return string.Format( "{0}-{1}-{2} {3}:{4}:{5}:{6}", date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond );
				case DateHierarchyLevel.Year:
					return date.Year.ToString( );
				case DateHierarchyLevel.Month:
					return string.Format( "{0}-{1}", date.Year, date.Month );
				case DateHierarchyLevel.Day:
					return string.Format( "{0}-{1}-{2}", date.Year, date.Month, date.Day );
				case DateHierarchyLevel.Hour:
					return string.Format( "{0}-{1}-{2}-{3}", date.Year, date.Month, date.Day, date.Hour );
				case DateHierarchyLevel.Minute:
					return string.Format( "{0}-{1}-{2} {3}:{4}", date.Year, date.Month, date.Day, date.Hour, date.Minute );
				case DateHierarchyLevel.Second:
					return string.Format( "{0}-{1}-{2} {3}:{4}:{5}", date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second );
				default:
					return null;
			}
		}

		#endregion GetTreeFilterKey

		#region GetResolvedDateHierarchyLevel

		/// <summary>
		/// Precedence: the tree tool's own level, then TreeSettings only when explicitly set, then
		/// Day.
		/// </summary>
		private DateHierarchyLevel GetResolvedDateHierarchyLevel( FilterTreeTool tree )
		{
			if ( tree.DateHierarchyLevel != DateHierarchyLevel.Default )
				return tree.DateHierarchyLevel;

			if ( null != this.treeSettings && this.treeSettings.ShouldSerializeDateHierarchyLevel( ) )
				return this.treeSettings.DateHierarchyLevel;

			return DateHierarchyLevel.Day;
		}
		#endregion GetResolvedDateHierarchyLevel

		#region OnAfterCloseUp
		/// <summary>
		/// Ends any filter cell edit still in progress, unless the editor is already leaving edit
		/// mode. Then disposes the tools built for this popup.
		/// </summary>
		private void OnAfterCloseUp()
		{
			if (this.filterCellEditor != null && 
				this.filterCellEditor.IsInEditMode &&
				this.filterCellEditor.IsExitingEditModeInternal == false)
				this.filterCellEditor.ExitEditMode( false, true );

			this.DisposeCachedFilterTools();
		}
		#endregion OnAfterCloseUp

		#region PopulateTree

		/// <summary>
		/// Rebuilds the shared tree from the column's value list and checks nodes from what
		/// BuildCheckedLists recorded. Check events are switched off for the whole rebuild.
		/// Otherwise programmatic checks would reach OnTreeAfterCheck and mark the tree as changed.
		/// </summary>
		private void PopulateTree( FilterTreeTool treeTool, 
			ValueList cellValues,
			Type dataType )
		{
		
			// Restored in the finally block rather than cleared, so a caller that already set it
			// keeps it.
			bool lastIsInitializingTree = this.isInitializingTree;

			UltraTree tree = this.Tree;

			tree.EventManager.SetEnabled( TreeEventIds.AfterCheck, false );
			tree.EventManager.SetEnabled( TreeEventIds.BeforeCheck, false );

			// Begin Update
			tree.BeginUpdate();

			try 
			{

				tree.ResetNodes( );

				if ( null != cellValues)
				{
					bool checkAll = false;
					isSelectAllInitiallyChecked = false;

					List<UltraTreeNode> nodesToCheck = new List<UltraTreeNode>( );

					DateHierarchyLevel resolvedDateHierarchyLevel = this.GetResolvedDateHierarchyLevel( treeTool );

					// No existing conditions means nothing is filtered, so every node starts
					// checked. isSelectAllInitiallyChecked lets UpdateEnableOKButton treat that
					// starting state as acceptable.
					if ( this.ExistingEqualsFilterConditionValues.Count == 0 &&
						this.ExistingDateFilterOperands.Count == 0 &&
						this.LastColumnFilter.FilterConditions.Count == 0 )	
					{
						checkAll = true;
						isSelectAllInitiallyChecked = checkAll;
						isInitializingTree = true;
					}

					string errorsString = FilterErrorsText;
					string nonErrorsString = FilterNonErrorsText;
					string allString = FilterAllText;

					string blanksString = FilterBlanksText;

					foreach ( ValueListItem valueItem in cellValues.ValueListItems)
					{
						// Only FilterValueListItem entries can become the select-all, blanks,
						// errors or non-errors nodes, matched by display text against the resource
						// strings. A FilterValueListItem with any other text adds no node.
						if ( valueItem is FilterValueListItem )
						{
							if ( valueItem.DisplayText == allString )
							{
								this.selectAllNode = tree.Nodes.Add( null, allString );

								if ( checkAll  )
									this.selectAllNode.CheckedState = CheckState.Checked;
							}
							else if ( valueItem.DisplayText == blanksString )
							{
								// Blanks is checked when the filter holds any of these empty
								// forms: the blanks marker, null, DBNull or an empty string.
								this.blanksNode = tree.Nodes.Add( null, blanksString );

								if ( checkAll  )
									this.blanksNode.CheckedState = CheckState.Checked;
								else if ( this.ExistingEqualsFilterConditionValues.ContainsKey( BlanksClass.Value ) ||
									this.ExistingEqualsFilterConditionValues.ContainsKey( NullDictionaryKey ) ||
									this.ExistingEqualsFilterConditionValues.ContainsKey( System.DBNull.Value ) ||
									this.ExistingEqualsFilterConditionValues.ContainsKey(string.Empty))
								{
									// Checks are queued rather than applied, so the parent and
									// sibling syncing in the final loop sees the complete tree.
									nodesToCheck.Add( blanksNode );
								}
							}
							else if ( valueItem.DisplayText == errorsString )
							{
								this.errorsNode = tree.Nodes.Add( null, errorsString );

								if ( checkAll )
									this.errorsNode.CheckedState = CheckState.Checked;
								else if ( this.ExistingEqualsFilterConditionValues.ContainsKey ( ErrorsClass.Value ) )
									nodesToCheck.Add( errorsNode );
							}
							else if ( valueItem.DisplayText == nonErrorsString )
							{
								this.nonErrorsNode = tree.Nodes.Add( null, nonErrorsString );

								if ( checkAll  )
									this.nonErrorsNode.CheckedState = CheckState.Checked;
								else if ( this.ExistingEqualsFilterConditionValues.ContainsKey( NonErrorsClass.Value ) )
									nodesToCheck.Add( nonErrorsNode );
							}
						}
						else if ( dataType == typeof( DateTime ) &&
							valueItem.DataValue is DateTime )
						{
							DateTime date = (DateTime)valueItem.DataValue;

							// With a flat hierarchy each date value gets its own root node.
							if ( DateHierarchyLevel.Flat == resolvedDateHierarchyLevel )
							{
								// In Flat mode the constructor uses this argument as text and sets
								// no key, so equal display texts stay separate nodes.
								DateTreeNode treeNode = new DateTreeNode( valueItem.DisplayText, DateHierarchyLevel.Flat );

								treeNode.Text = valueItem.DisplayText;
								treeNode.Tag = valueItem.DataValue;
								
								if ( checkAll )
									treeNode.CheckedState = CheckState.Checked;
								else
								{
									string treeFilterKey = GetTreeFilterKey( (DateTime)treeNode.Tag, treeNode.HierarchyLevel );
									if ( ExistingDateFilterOperands.ContainsKey( treeFilterKey ) )
										nodesToCheck.Add( treeNode );
								}

								tree.Nodes.Add( treeNode );
							}
							else
							{
								// Builds or reuses the year, month and lower nodes for this date.
								// Nodes shared by many dates are found again by key.
								this.PopulateTreeHelper( null, string.Empty, date, DateHierarchyLevel.Year, resolvedDateHierarchyLevel, checkAll, ref nodesToCheck );
							}
						}
						else
						{
							UltraTreeNode treeNode = tree.Nodes.Add( null, valueItem.DisplayText );
							treeNode.Tag = valueItem.DataValue;

							// Null values are looked up under NullDictionaryKey, matching how
							// BuildCheckedLists stored them.
							if ( checkAll )
								treeNode.CheckedState = CheckState.Checked;
							else if ( this.ExistingEqualsFilterConditionValues.Count > 0 &&
								this.ExistingEqualsFilterConditionValues.ContainsKey( valueItem.DataValue ?? NullDictionaryKey ) )
								nodesToCheck.Add( treeNode );
						}
					}

					// When the filter matched a custom filter button or a special operand, the
					// tree is left with nothing checked. The finally block still runs.
					if ( this.checkedDialogType != CustomFilterButtonType.None ||
						this.CheckedSpecialOperands.Count > 0 )
						return;

					if ( nodesToCheck.Count > 0 )
					{
						// Checking a queued node pushes its state to all descendants and then
						// updates its ancestors, so a queued year checks every month and day under
						// it.
						foreach ( UltraTreeNode node in nodesToCheck )
						{
							node.CheckedState = CheckState.Checked;
							SyncChildNodeCheckState( node );
							SyncParentNodeCheckState( node );
						}
					}

					this.SyncSelectAllNode( tree );

					tree.ActiveNode = null;

					// Reset after the programmatic checks, so only user changes make
					// ApplyTreeSelection rebuild the filter.
					this.treeHasChanges = false;
				}

				
			}

			finally
			{
				// The OK state is recomputed from the final check states, even when the early
				// return above was taken.
				UpdateEnableOKButton();

				this.isInitializingTree = lastIsInitializingTree;

				tree.EventManager.SetEnabled( TreeEventIds.AfterCheck, true );
				tree.EventManager.SetEnabled( TreeEventIds.BeforeCheck, true );

				// make sure the top most node is visible so the selected leaf nodes dont always disappear on the
				// first pass of the tree
				if ( tree.Nodes.Count > 0 )
					tree.TopNode = tree.Nodes[0];

				// End update
				tree.EndUpdate();
            }
		}

		// helper method to resursively populate the date tree
		private void PopulateTreeHelper( UltraTreeNode parentNode,
			string parentKey,
			DateTime date,
			DateHierarchyLevel currentLevel,
			DateHierarchyLevel resolvedLevel,
			bool checkAll,
			ref List<UltraTreeNode> nodesToCheck )
		{
			// the resolved level will control how far we go down
			if ( resolvedLevel == DateHierarchyLevel.Flat )
				return;

			// resolvedLevel is the deepest level shown. Each case below returns when that level is
			// shallower than the current one; for example, with Day the Hour case returns and no
			// hour nodes are made.
			string key = null;

			UltraTreeNode treeNode = null;

			switch (currentLevel)
			{
				case  DateHierarchyLevel.Year:
					// always add these at the top level
					if ( parentNode != null )
						return;

					// Below Year, keys chain from the parent key with "_", so the same month under
					// two years gets distinct keys.
					key = parentKey + date.Year;

					if ( !this.Tree.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Year );
						treeNode.Text = date.Year.ToString();
						// The Tag is the first date that created the node, and later dates reuse
						// the node. GetTreeFilterKey reads only fields down to the node's level,
						// so any date in the period gives the same key.
						treeNode.Tag = date;
						this.Tree.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = this.Tree.Nodes[key];
					}

					PopulateTreeHelper( treeNode, key, date, DateHierarchyLevel.Month, resolvedLevel, checkAll, ref nodesToCheck );
					break;

				case  DateHierarchyLevel.Month:
					if (resolvedLevel == DateHierarchyLevel.Year)
						return;

					key = parentKey + "_" + date.Month;

					if ( !parentNode.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Month );
						treeNode.Text = date.ToString("MMMM");
						treeNode.Tag = date;
						parentNode.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = parentNode.Nodes[key];
					}

					PopulateTreeHelper( treeNode, key, date, DateHierarchyLevel.Day, resolvedLevel, checkAll, ref nodesToCheck );
					break;

				case  DateHierarchyLevel.Day:
					if ((resolvedLevel == DateHierarchyLevel.Year) ||
						(resolvedLevel == DateHierarchyLevel.Month))
						return;

					key = parentKey + "_" + date.Day;

					if ( !parentNode.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Day );
						treeNode.Text = date.Day.ToString();
						treeNode.Tag = date;
						parentNode.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = parentNode.Nodes[key];
					}

					PopulateTreeHelper( treeNode, key, date, DateHierarchyLevel.Hour, resolvedLevel, checkAll, ref nodesToCheck );
					break;

				case  DateHierarchyLevel.Hour:
					if ((resolvedLevel == DateHierarchyLevel.Year) ||
						(resolvedLevel == DateHierarchyLevel.Month) ||
						(resolvedLevel == DateHierarchyLevel.Day))
						return;

					key = parentKey + "_" + date.Hour;

					if ( !parentNode.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Hour );
						treeNode.Text = date.Hour.ToString();
						treeNode.Tag = date;
						parentNode.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = parentNode.Nodes[key];
					}

					PopulateTreeHelper( treeNode, key, date, DateHierarchyLevel.Minute, resolvedLevel, checkAll, ref nodesToCheck );
					break;

				case  DateHierarchyLevel.Minute:
					if ((resolvedLevel == DateHierarchyLevel.Year) ||
						(resolvedLevel == DateHierarchyLevel.Month) ||
						(resolvedLevel == DateHierarchyLevel.Day) ||
						(resolvedLevel == DateHierarchyLevel.Hour))
						return;

					key = parentKey + "_" + date.Minute;

					if ( !parentNode.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Minute );
						treeNode.Text = date.Minute.ToString();
						treeNode.Tag = date;
						parentNode.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = parentNode.Nodes[key];
					}

					PopulateTreeHelper( treeNode, key, date, DateHierarchyLevel.Second, resolvedLevel, checkAll, ref nodesToCheck );
					break;

				case  DateHierarchyLevel.Second:
					if ((resolvedLevel == DateHierarchyLevel.Year) ||
						(resolvedLevel == DateHierarchyLevel.Month) ||
						(resolvedLevel == DateHierarchyLevel.Day) ||
						(resolvedLevel == DateHierarchyLevel.Hour) ||
						(resolvedLevel == DateHierarchyLevel.Minute) )
						return;

					key = parentKey + "_" + date.Second;

					if ( !parentNode.Nodes.Exists( key ) )
					{
						treeNode = new DateTreeNode( key, DateHierarchyLevel.Second );
						treeNode.Text = date.Second.ToString();
						treeNode.Tag = date;
						parentNode.Nodes.Add( treeNode );
					}
					else
					{
						treeNode = parentNode.Nodes[key];
					}

					// Second is the deepest level; nothing is created below it.
					break;

				default:
					return;

			} // (switch)

			// This runs after the recursive call for every value, so a shared node is queued once
			// per value under it. nodesToCheck can therefore hold duplicates.
			if ( checkAll )
			{
				treeNode.CheckedState = CheckState.Checked;
			}
			else if ( ExistingDateFilterOperands.Count > 0 )
			{
				// nodes should also be checked if their existing conditions are in the collection
				DateTreeNode dtn = treeNode as DateTreeNode;

				if ( dtn != null )
				{
					// Compared at the node's own level, so a Month operand checks the month node
					// rather than its days.
					string key2 = GetTreeFilterKey( (DateTime)dtn.Tag, dtn.HierarchyLevel ); 
					if ( ExistingDateFilterOperands.ContainsKey( key2 ) )
						nodesToCheck.Add( dtn );
				}
			}
		}
		#endregion PopulateTree

		#region RegisterTool

		/// <summary>
		/// Caption, enabled state and appearances go on the shared tool, so every instance shows
		/// them. Grouping is per instance, so IsFirstInGroup goes on the instance added to parent.
		/// The shared tool must be in the manager before AddTool can create an instance by key.
		/// </summary>
		private void RegisterTool( ToolBase tool, PopupMenuTool parent, FilterTool filterTool )
		{
			if ( null == tool || null == parent || null == filterTool )
				return;

			tool.SharedProps.Caption = filterTool.DisplayText;
			tool.SharedProps.Enabled = filterTool.Enabled;

			if ( filterTool.HasAppearance )
				tool.SharedProps.AppearancesSmall.Appearance = filterTool.Appearance;

			if ( filterTool.HasHotTrackAppearance )
				tool.SharedProps.AppearancesSmall.HotTrackAppearance = filterTool.HotTrackAppearance;

			this.ToolbarsManager.Tools.Add( tool );

			ToolBase toolInstance = parent.Tools.AddTool( tool.Key );

			if ( filterTool.IsFirstInGroup )
				toolInstance.InstanceProps.IsFirstInGroup = true;
		}

		#endregion RegisterTool

		#region ResolveButtonAppearance
		/// <summary>
		/// Layers run from the most specific state to the least: pressed and hot-tracked, then
		/// hot-tracked alone, then normal. Within each layer, the style role goes before or after
		/// the ButtonSettings appearance according to the resolution order. ButtonSettings is used
		/// only when control info is allowed. A pressed button that is not hot-tracked gets only
		/// the normal layer.
		/// </summary>
		internal void ResolveButtonAppearance(UIElementButtonState buttonState,
			ActionButtonType buttonType, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole buttonRole)
		{
			// Resolve the properties of the appearance
			bool isPressed		= (buttonState & UIElementButtonState.Pressed) != 0;
			bool isHotTracked	= (buttonState & UIElementButtonState.HotTracked) != 0;
			ResolutionOrderInfo order = StyleUtils.GetResolutionOrder( this );
			UIRole uiRole = buttonRole;
			
			if ( isPressed == true )
			{
				if ( isHotTracked == true )
				{
					if ( order.UseStyleBefore && uiRole != null)
						uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Pressed); 

					switch ( buttonType )
					{
						case ActionButtonType.Cancel:
							if ( this.ButtonSettings.HasCancelPressedAppearance && order.UseControlInfo)
								this.ButtonSettings.CancelPressedAppearance.MergeData(ref appearance, ref requestedProps);
							break;

						case ActionButtonType.Ok:
							if ( this.ButtonSettings.HasOkPressedAppearance && order.UseControlInfo)
								this.ButtonSettings.OkPressedAppearance.MergeData(ref appearance, ref requestedProps);
							break;
					}

					if ( order.UseStyleAfter && uiRole != null)
						uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Pressed); 
				}
			}
			
			if ( isHotTracked == true &&
				isPressed == false )
			{
				if ( order.UseStyleBefore && uiRole != null)
					uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.HotTracked);

				switch ( buttonType )
				{
					case ActionButtonType.Cancel:
						if ( this.ButtonSettings.HasCancelHotTrackAppearance && order.UseControlInfo)
							this.ButtonSettings.CancelHotTrackAppearance.MergeData(ref appearance, ref requestedProps);
						break;

					case ActionButtonType.Ok:
						if ( this.ButtonSettings.HasOkHotTrackAppearance && order.UseControlInfo)
							this.ButtonSettings.OkHotTrackAppearance.MergeData(ref appearance, ref requestedProps);
						break;
				}

				if ( order.UseStyleAfter && uiRole != null)
					uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.HotTracked);
			}

			if ( order.UseStyleBefore && uiRole != null)
				uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			switch ( buttonType )
			{
				case ActionButtonType.Cancel:
					if ( this.ButtonSettings.HasCancelAppearance && order.UseControlInfo )
						this.ButtonSettings.CancelAppearance.MergeData(ref appearance, ref requestedProps);
					break;

				case ActionButtonType.Ok:
					if ( this.ButtonSettings.HasOkAppearance && order.UseControlInfo )
						this.ButtonSettings.OkAppearance.MergeData(ref appearance, ref requestedProps);
					break;
			}

			if ( order.UseStyleAfter && uiRole != null)
				uiRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

			// Alignment defaults apply only to properties still requested and unset by any layer:
			// text centred and middle, image left and middle. Clearing the bit marks the property
			// as resolved.
			if ( !appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.TextHAlign )
				&& 0 != ( (int)Infragistics.Win.AppearancePropFlags.TextHAlign & (int)requestedProps ) )
			{
				appearance.TextHAlign = Infragistics.Win.HAlign.Center;
				requestedProps &= ~Infragistics.Win.AppearancePropFlags.TextHAlign;
			}

			if ( !appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.TextVAlign )
				&& 0 != ( (int)Infragistics.Win.AppearancePropFlags.TextVAlign & (int)requestedProps ) )
			{
				appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				requestedProps &= ~Infragistics.Win.AppearancePropFlags.TextVAlign;
			}

			if ( !appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.ImageHAlign )
				&& 0 != ( (int)Infragistics.Win.AppearancePropFlags.ImageHAlign & (int)requestedProps ) )
			{
				appearance.ImageHAlign = Infragistics.Win.HAlign.Left;
				requestedProps &= ~Infragistics.Win.AppearancePropFlags.ImageHAlign;
			}

			if ( !appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.ImageVAlign )
				&& 0 != ( (int)Infragistics.Win.AppearancePropFlags.ImageVAlign & (int)requestedProps ) )
			{
				appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
				requestedProps &= ~Infragistics.Win.AppearancePropFlags.ImageVAlign;
			}
		}
		#endregion ResolveButtonAppearance

		#region ShowCustomFilterDialog

		/// <summary>
		/// The dialog edits filterToUse. If the user confirms, its conditions are copied into a new
		/// ColumnFilter that is applied over the live one. When filterToUse is the live filter
		/// itself, nothing is applied here.
		/// </summary>
		private void ShowCustomFilterDialog( ColumnFilter filterToUse, CustomFilterButtonType buttonType )
		{
			ColumnFilter colFilter = this.LastColumnFilter;

			if ( colFilter == null )
				return;

			bool retVal = UltraGridBase.ShowCustomFilterDialogHelper(
				filterToUse,
				Rows );

			if ( retVal && colFilter != filterToUse )
			{
				// copy the conditions of filterToUse into a new column filter and apply it
				ColumnFilter colFilter2 = new ColumnFilter( filterToUse.Column, filterToUse.LogicalOperator );

				foreach ( FilterCondition fc in filterToUse.FilterConditions )
					colFilter2.FilterConditions.Add( fc );

				UltraGridFilterRow.ApplyNewFiltersHelper( colFilter, colFilter2,
					null != this.Rows ? this.Rows.FilterRow : null,
					true,
					this.Rows );
				return;
			}
		}

		#endregion ShowCustomFilterDialog

		#region SyncChildNodeCheckState

		/// <summary>
		/// Copies the node's state to every descendant; an Indeterminate parent makes its children
		/// Indeterminate as well.
		/// </summary>
		private static void SyncChildNodeCheckState( UltraTreeNode parentNode )
		{
			if ( !parentNode.HasNodes )
				return;

            
			CheckState parentState = parentNode.CheckedState;

			foreach ( UltraTreeNode childNode in parentNode.Nodes )
			{
				childNode.CheckedState = parentState;
				SyncChildNodeCheckState( childNode );
			}
		}

		#endregion // SyncChildNodeCheckState

		#region SyncParentNodeCheckState

		/// <summary>
		/// If any sibling differs from this node, every ancestor becomes Indeterminate at once.
		/// Otherwise the parent takes this node's state and the check moves up one level. For
		/// example, day 1 checked and day 2 unchecked under March make March and its year
		/// Indeterminate.
		/// </summary>
		private static void SyncParentNodeCheckState( UltraTreeNode childNode )
		{
			if ( childNode.Parent == null )
				return;

			bool nodesWithDifferentCheckStateFound = false;
			CheckState state = childNode.CheckedState;
			foreach ( UltraTreeNode node in childNode.ParentNodesCollection )
			{
				if ( node != childNode && node.CheckedState != state )
				{
					nodesWithDifferentCheckStateFound = true;
					for ( UltraTreeNode parentNode = childNode.Parent; parentNode != null; parentNode = parentNode.Parent )
						parentNode.CheckedState = CheckState.Indeterminate;
					break;
				}   
			}

			if ( !nodesWithDifferentCheckStateFound )
			{
				UltraTreeNode parentNode = childNode.Parent;
				parentNode.CheckedState = childNode.CheckedState;
				SyncParentNodeCheckState( parentNode );
			}
			
		}

		#endregion // SyncParentNodeCheckState

		#region SyncSelectAllNode

		/// <summary>
		/// Sets the select-all node from the other root nodes. All Checked gives Checked, all
		/// Unchecked gives Unchecked, and any mix or any Indeterminate node gives Indeterminate. If
		/// the tree has no select-all node or that node is the only one, nothing changes and
		/// Indeterminate is returned.
		/// </summary>
		private CheckState SyncSelectAllNode( UltraTree tree )
		{
			if ( null == tree )
				return CheckState.Indeterminate;

			TreeNodesCollection treeNodes = tree.Nodes;

			if ( null == this.selectAllNode ||
				false == treeNodes.Contains( this.selectAllNode ) ||
				treeNodes.Count < 2 )
				return CheckState.Indeterminate;

			// set the check state of the select all node accordingly: if all other nodes share
			// the same check state use it, otherwise use indeterminate
			CheckState tnCheckState = CheckState.Indeterminate;

			foreach ( UltraTreeNode n in treeNodes )
			{
				if ( n == this.selectAllNode )
					continue;

				if ( n.CheckedState == CheckState.Indeterminate )
				{
					tnCheckState = CheckState.Indeterminate;
					break;
				}

				// Indeterminate doubles as "no state seen yet". The first node sets the state, and
				// any later difference ends the scan.
				if ( n.CheckedState != tnCheckState )
				{
					if ( tnCheckState == CheckState.Indeterminate )
						tnCheckState = n.CheckedState;
					else
					{
						tnCheckState = CheckState.Indeterminate;
						break;
					}
				}          
			}

			this.selectAllNode.CheckedState = tnCheckState;
			return tnCheckState;
		}

		#endregion; // SyncSelectAllNode

		#region UpdateEnableOKButton

		/// <summary>
		/// OK is enabled when at least one root node is not Unchecked. With a single node that node
		/// must be Checked, and an empty tree disables OK. EnsureCorrectActiveButton always runs
		/// afterwards, so the active button does not stay on a disabled OK.
		/// </summary>
		private void UpdateEnableOKButton()
		{
			try
			{
				if ( this.Tree.Nodes.Count <= 1 )
				{
					this.isOkButtonEnabled = this.Tree.Nodes.Count == 1 && this.Tree.Nodes[0].CheckedState == CheckState.Checked;
                    return;
				}

				string selectAllItemString = FilterAllText;
				foreach ( UltraTreeNode node in this.Tree.Nodes )
				{
					// Always enable the OK button whenever
					// the select all node is checked and we originally started out
					// with the select all node checked 
					if ( node.Key == selectAllItemString && node.CheckedState == CheckState.Checked && this.isSelectAllInitiallyChecked )
					{
						this.isOkButtonEnabled = true;
						return;
					}
					else if ( node.CheckedState != CheckState.Unchecked )
					{
						this.isOkButtonEnabled = true;
                        return;
					}		
				}
            
				this.isOkButtonEnabled = false;
			}
			finally
			{
				this.EnsureCorrectActiveButton();
			}
		}
		#endregion UpdateEnableOKButton

		#region OnSubObjectPropChanged

		/// <summary>
		/// Invoked when a property of one of the settings objects has changed.
		/// </summary>
		/// <param name="propChange">Information about the property change.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Forwards a changed setting only to a tree or toolbars manager that already exists.
			// One created later reads the settings in its own getter.
			switch ( (PropertyIds)propChange.PropId )
			{
				case PropertyIds.CheckedAppearance:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.MenuSettings.PressedAppearance = this.MenuSettings.CheckedAppearance;
					break;
				case PropertyIds.DrawsFocusRect:
					if ( null != this.tree )
						this.tree.DrawsFocusRect = this.TreeSettings.DrawsFocusRect;
					break;
				case PropertyIds.ExpansionIndicatorColor:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorColor = this.TreeSettings.ExpansionIndicatorColor;
					break;
				case PropertyIds.ExpansionIndicatorImageCollapsed:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorImageCollapsed = this.TreeSettings.ExpansionIndicatorImageCollapsed;
					break;
				case PropertyIds.ExpansionIndicatorImageCollapsedHotTracked:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorImageCollapsedHotTracked = this.TreeSettings.ExpansionIndicatorImageCollapsedHotTracked;
					break;
				case PropertyIds.ExpansionIndicatorImageExpanded:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorImageExpanded = this.TreeSettings.ExpansionIndicatorImageExpanded;
					break;
				case PropertyIds.ExpansionIndicatorImageExpandedHotTracked:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorImageExpandedHotTracked = this.TreeSettings.ExpansionIndicatorImageExpandedHotTracked;
					break;
				case PropertyIds.ExpansionIndicatorPadding:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorPadding = this.TreeSettings.ExpansionIndicatorPadding;
					break;
				case PropertyIds.ExpansionIndicatorSize:
					if ( null != this.tree )
						this.tree.ExpansionIndicatorSize = this.TreeSettings.ExpansionIndicatorSize;
					break;
				case PropertyIds.HideExpansionIndicators:
					if ( null != this.tree )
						this.tree.HideExpansionIndicators = this.TreeSettings.HideExpansionIndicators;
					break;
				case PropertyIds.HideSelection:
					if ( null != this.tree )
						this.tree.HideSelection = this.TreeSettings.HideSelection;
					break;
				case PropertyIds.HotTrackAppearance:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.MenuSettings.HotTrackAppearance = this.MenuSettings.HotTrackAppearance;
					break;
				case PropertyIds.IconAreaAppearance:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.MenuSettings.IconAreaAppearance = this.MenuSettings.IconAreaAppearance;
					break;
				case PropertyIds.ImageList:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.ImageListSmall = this.MenuSettings.ImageList;
					break;
				case PropertyIds.ImageSize:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.ImageSizeSmall = this.MenuSettings.ImageSize;
					break;
				case PropertyIds.Indent:
					if ( null != this.tree )
						this.tree.Indent = this.TreeSettings.Indent;
					break;
				case PropertyIds.MenuAppearance:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.MenuSettings.Appearance = this.MenuSettings.Appearance;
					break;
				case PropertyIds.NodeConnectorColor:
					if ( null != this.tree )
						this.tree.NodeConnectorColor = this.TreeSettings.NodeConnectorColor;
					break;
				case PropertyIds.RightAlignedMenus:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.RightAlignedMenus = this.MenuSettings.RightAlignedMenus
							? DefaultableBoolean.True : DefaultableBoolean.False;
					break;
				case PropertyIds.ShowLines:
					if ( null != this.tree )
						this.tree.ShowLines = this.TreeSettings.ShowLines;
					break;
				case PropertyIds.ShowOkCancel:
					// Drops the cached ShowOkCancelResolved value so the next read picks up the
					// new setting.
					StyleUtils.DirtyCachedPropertyVals( this );
					break;
				case PropertyIds.ShowRootLines:
					if ( null != this.tree )
						this.tree.ShowRootLines = this.TreeSettings.ShowRootLines;
					break;
				case PropertyIds.TreeAppearance:
					if ( null != this.tree )
						this.tree.Appearance = this.treeSettings.Appearance;
					break;
				case PropertyIds.ToolAppearance:
					if ( null != this.toolbarsManager )
						this.ToolbarsManager.MenuSettings.ToolAppearance = this.MenuSettings.ToolAppearance;
					break;
			}
		}

		#endregion OnSubObjectPropChanged

		#region ActiveButton

		internal ActionButtonType ActiveButton
		{
			get { return this.activeButton; }
			set
			{
				if ( this.activeButton == value )
					return;

				this.activeButton = value;
				this.DirtyButtonAreaElement( );
			}
		}

		#endregion ActiveButton

		#region Cached dictionaries

		private Dictionary<SpecialFilterOperand, bool> CheckedSpecialOperands
		{
			get
			{
				if ( this.checkedSpecialOperands == null )
					this.checkedSpecialOperands = new Dictionary<SpecialFilterOperand, bool>( );

				return this.checkedSpecialOperands;
			}
		}

		private Dictionary<string, DateHierarchyLevel> ExistingDateFilterOperands
		{
			get
			{
				if ( this.existingDateFilterOperands == null )
					this.existingDateFilterOperands = new Dictionary<string, DateHierarchyLevel>( );

				return this.existingDateFilterOperands;
			}
		}

		private Dictionary<object, bool> ExistingEqualsFilterConditionValues
		{
			get
			{
				if ( this.existingEqualsFilterConditionValues == null )
					this.existingEqualsFilterConditionValues = new Dictionary<object, bool>( );

				return this.existingEqualsFilterConditionValues;
			}
		}

		#endregion Cached dictionaries

		#region Filter texts

		internal static string FilterAllText
		{
			get { return Infragistics.Win.UltraWinGrid.Resources.GetString( "RowFilterDropDownAllItem" ); }
		}

		internal static string FilterBlanksText
		{
			get { return Infragistics.Win.UltraWinGrid.Resources.GetString( "RowFilterDropDownBlanksItem" ); }
		}

		private static string FilterErrorsText
		{
			get { return Infragistics.Win.UltraWinGrid.Resources.GetString( "RowFilterDropDownErrorsItem" ); }
		}

		private static string FilterNonErrorsText
		{
			get { return Infragistics.Win.UltraWinGrid.Resources.GetString( "RowFilterDropDownNonErrorsItem" ); }
		}

		#endregion Filter texts

		#region LastColumnFilter

		private ColumnFilter LastColumnFilter
		{
			get
			{
				// Target can still be null after IsAlive returned true if the object is collected
				// in between; the as cast then yields null too.
				if ( this.lastColumnFilter == null || !this.lastColumnFilter.IsAlive )
					return null;

				return this.lastColumnFilter.Target as ColumnFilter;
			}
		}

		#endregion LastColumnFilter

		#region Rows

		private RowsCollection Rows
		{
			get
			{
				if ( this.rows == null || !this.rows.IsAlive )
					return null;

				return this.rows.Target as RowsCollection;
			}
		}

		#endregion Rows

		#region ShowOkCancelResolved

		internal bool ShowOkCancelResolved
		{
			get
			{
				object val;
				// Resolved through StyleUtils and cached until DirtyCachedPropertyVals runs. The
				// fallback is true.
				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CustomProperty.ShowOkCancel, out val ) )
					val = StyleUtils.CachePropertyValue( this, StyleUtils.CustomProperty.ShowOkCancel, this.ButtonSettings.ShowOkCancel, true, true );

				return (bool)val;
			}
		}

		#endregion ShowOkCancelResolved

		// Returns the EditorWithText object used as the editing portion of the
		// Excel-Style multiselect dropdown
		#region GetFilterCellEditor

		/// <summary>
		/// Returns the editor used by the filter cells of the given column.
		/// </summary>
		/// <param name="column">The column whose filter cell editor is requested.</param>
		public EmbeddableEditorBase GetFilterCellEditor( UltraGridColumn column )
		{
			// One editor instance serves every column; the column argument is not used.
			return this.FilterCellEditor;
		}

		#endregion GetFilterCellEditor

		#region Close

		/// <summary>
		/// Closes the UIProvider's drop-down portion.
		/// </summary>
		/// <param name="applyChanges">
		/// Prior to closing, allows the last conditions  <see cref="FilterOperand"/> selected to be applied.
		/// </param>
		/// <remarks>
		/// <p class="body">If closing occurs from a window other than the UIProvider one needs to pass in true to close in order for changes to be applied. If close is invoked when changes have been applied from within the drop down then pass in false.</p>
		/// </remarks>
		public void Close( bool applyChanges )
		{
			// Does nothing unless the popup is open. Tree changes are applied before the popup
			// closes, and only when applyChanges is true.
			if ( this.mainPopupTool == null || !this.mainPopupTool.IsOpen )
				return;

			if ( applyChanges )
				ApplyTreeSelection();

			this.MainPopupTool.ClosePopup();
		}

		#endregion Close

		#region Show

		/// <summary>
		/// Displays the filter list.
		/// </summary>
		/// <param name="columnFilter"><see cref="UltraGridColumn.UltraGridColumnFilters.Item(UltraGridColumn)"/>. If no filter exists for the column, a filter will be created. If the list contains conditions, the filter list will be checked appropriately.</param>
		/// <param name="rows"><see cref="RowsCollection"/> from which unique values will be acquired. These row values will be passed to the column's <b>ValueList</b>.</param>
		/// <param name="exclusionRect">RectangleF that will not be drawn on.</param>
		/// <param name="values">Values collection of the column. Unique values will be obtained from the <see cref="RowsCollection"/>.</param>
		/// <remarks>
		/// <p class="body">Called by the grid's input manager when the operand list comes up for the given column.</p>
		/// </remarks>
		public void Show( Infragistics.Win.UltraWinGrid.ColumnFilter columnFilter, 
				 Infragistics.Win.UltraWinGrid.RowsCollection rows, 
				 Rectangle exclusionRect, 
				 ValueList values
			)
		{
			// range check on the column filter
			//
			if ( null == columnFilter )
				throw new ArgumentNullException( "columnFilter", SR.GetString( "FilterUIProvider_E_ColumnFilterNull" ) );

			// Make sure the dropdown isnt already displayed
			if ( this.mainPopupTool != null && this.mainPopupTool.IsOpen )
				return;

			// Tools from the previous show are removed, so the list is rebuilt from scratch and
			// keys can be reused.
			this.MainPopupTool.Tools.Clear();
			this.ToolbarsManager.Tools.Clear( );

			// register the fact that the current list doesn't have a tree tool yet
			this.currentListHasTree = false;

			this.treeHasChanges = false;

			// Held weakly so the provider does not keep the grid's filter or rows alive.
			// LastColumnFilter and Rows return null once they are collected.
			this.lastColumnFilter = new WeakReference( columnFilter );

			if ( null != rows )
				this.rows = new WeakReference( rows );
			else
				this.rows = null;

			// A snapshot used by OnTreeAfterCheck and OnAfterToolCloseup, so changing ShowOkCancel
			// while the popup is open does not change how this popup behaves.
			this.lastShowOkCancel = this.ShowOkCancelResolved;

			UltraGridColumn column = columnFilter.Column;

			Type dataType = Utilities.GetUnderlyingType( column.DataType );
            

			// If the column is currently displaying text values (is linked to a value list)
			// Set the datatype to string
			//
			if ( UltraGridFilterUIProvider.DisplaysTextValues( column ) )
				dataType = typeof( string );

			// Kept so OnAfterCloseUp can dispose these tools when the popup closes.
			this.lastShownFilters = this.BuildToolList( dataType, values );

			this.ToolbarsManager.DockWithinContainer = LastColumnFilter.Column.Layout.Grid.FindForm();

			// Add the root level menu to the collection; this menu will get a dropdown (or auto popup)
			this.ToolbarsManager.Tools.Add( this.MainPopupTool );

			this.AddToolsToMenu( this.MainPopupTool, this.lastShownFilters , values, dataType );

			// Runs after the OK/Cancel tool exists and PopulateTree has set whether OK is enabled.
			this.EnsureCorrectActiveButton();

			UltraGridBase grid = columnFilter.Column.Layout.Grid;
			this.MainPopupTool.ShowPopup(
				new Point( exclusionRect.Right, exclusionRect.Bottom ), // popup at the bottom right of the dropdown button
				exclusionRect,
				DropDownPosition.BelowExclusionRect,
				grid,
				false,
				grid );
		}
		#endregion

		/// <summary>
		/// Returns the value of the <see cref="OperandListFilterBehavior"/> property with any Default value resolved.
		/// </summary>
		[Browsable( false ), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OperandListFilterBehavior OperandListFilterBehaviorResolved
		{
			get
			{
				return this.operandListFilterBehavior;
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the given column's dropdown has a short form handler and whether it should be displayed.
		/// </summary>
		/// <param name="column">The column being evaluated.</param>
		/// <returns>True if the column has a handler, is bound to a ValueList and uses a ValueListDisplayStyle other than Default; otherwise False.</returns>
		internal static bool DisplaysTextValues( UltraGridColumn column )
		{
			// Any column with a value list is filtered on display text, whatever the list's
			// display style.
			IValueList valueList = column.ValueList;

			// check to see if the column is linked to a value list and if so, check the display style
			ValueList vl = valueList as ValueList;

			if ( null != vl &&  
				( vl.DisplayStyle == ValueListDisplayStyle.DisplayText || vl.DisplayStyle == ValueListDisplayStyle.DisplayTextAndPicture ) )
				return true;

			// If a non grid value list is assigned to the column, still display the text
			// values in the fuip.
			//
			if ( null != valueList )
				return true;

			return false;
		}

		#region ToolbarsManager
		/// <summary>
		/// Created on first use with the current styling, filters and theme. Later changes reach it
		/// through the property setters, OnSubObjectPropChanged and OnPropertyChanged. Menu
		/// settings are copied only when explicitly set, otherwise the manager keeps its own
		/// defaults.
		/// </summary>
		private FilterToolbarsManager ToolbarsManager
		{
			get
			{
				// Make sure the manager is created lazily when needed. 
				if (this.toolbarsManager == null)
				{
					this.toolbarsManager = new FilterToolbarsManager( this );

					// set the style library name 
					this.toolbarsManager.StyleLibraryName = this.StyleLibraryName;
					this.toolbarsManager.StyleSetName = this.StyleSetName;
					this.toolbarsManager.UseAppStyling = this.UseAppStyling;

					// Set before the menu settings block, so an explicit RightAlignedMenus there
					// overrides it.
					this.toolbarsManager.RightAlignedMenus = DefaultableBoolean.False;

					this.toolbarsManager.Style = this.ToolbarStyleResolved;

					this.toolbarsManager.CreationFilter	= this.creationFilter;
					this.toolbarsManager.DrawFilter		= this.drawFilter;

					// Make sure the embeddable element's style uses the same useOsthemes
					// setting
					//
					this.toolbarsManager.UseOsThemes = this.UseOsThemesResolved ? DefaultableBoolean.True : DefaultableBoolean.False;

					// Initialize the toolbars manager from the menu settings
					if ( this.menuSettings != null )
					{
						if ( this.menuSettings.ShouldSerializeAppearance() )
							this.toolbarsManager.MenuSettings.Appearance = this.menuSettings.Appearance;

						if ( this.menuSettings.ShouldSerializeCheckedAppearance() )
							this.toolbarsManager.MenuSettings.PressedAppearance = this.menuSettings.CheckedAppearance;

						if ( this.menuSettings.ShouldSerializeHotTrackAppearance() )
							this.toolbarsManager.MenuSettings.HotTrackAppearance = this.menuSettings.HotTrackAppearance;

						if ( this.menuSettings.ShouldSerializeImageList() )
							this.toolbarsManager.ImageListSmall = this.menuSettings.ImageList;

						if ( this.menuSettings.ShouldSerializeImageSize() )
							this.toolbarsManager.ImageSizeSmall = this.menuSettings.ImageSize;

						if ( this.menuSettings.ShouldSerializeIconAreaAppearance() )
							this.toolbarsManager.MenuSettings.IconAreaAppearance = this.menuSettings.IconAreaAppearance;

						if ( this.menuSettings.ShouldSerializeRightAlignedMenus( ) )
							this.toolbarsManager.RightAlignedMenus = this.menuSettings.RightAlignedMenus
								? DefaultableBoolean.True : DefaultableBoolean.False;

						if ( this.menuSettings.ShouldSerializeToolAppearance() )
							this.toolbarsManager.MenuSettings.ToolAppearance = this.menuSettings.ToolAppearance;
					}
				}

				return this.toolbarsManager;
			}
		}
		#endregion ToolbarsManager

		#region ToolbarStyleResolved
		/// <summary>
		/// View styles without a matching toolbar style, Default included, give
		/// ToolbarStyle.Default.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.ToolbarStyle ToolbarStyleResolved
		{
			get
			{
				switch ( this.ViewStyleResolved )
				{
					case FilterUIProviderViewStyle.Office2000:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
					case FilterUIProviderViewStyle.Office2003:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
					case FilterUIProviderViewStyle.Office2007:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
					case FilterUIProviderViewStyle.OfficeXP:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
					case FilterUIProviderViewStyle.Vista:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.Vista;
					case FilterUIProviderViewStyle.VisualStudio2005:
						return Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
				}

				return Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
			}
		}
		#endregion ToolbarStyleResolved

		#region FilterTree

		/// <summary>
		/// A single instance reused for every show, so its event handlers are attached only once,
		/// here. The tree appearance is copied only when set; the other tree settings are always
		/// copied.
		/// </summary>
		internal FilterTree Tree
		{
			get
			{
				if ( this.tree == null )
				{
					this.tree = new FilterTree( );

					this.tree.Override.NodeStyle = NodeStyle.CheckBox;
					// The tree starts at 190 by 170 pixels.
					this.tree.Size = new Size( 190, 170 );
					this.tree.DisplayStyle = this.TreeDisplayStyleResolved;

					// prevent the scrolling of the tree nodes so that they always fully show. Prevents odd things
					// like tree displaying as empty, then displaying the filled tree when scrolled up all the way
					this.tree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;

					this.tree.CreationFilter = this.creationFilter;
					this.tree.DrawFilter = this.drawFilter;

					this.tree.UseOsThemes = this.UseOsThemesResolved ? DefaultableBoolean.True : DefaultableBoolean.False;

					// we dont want this to be a multiselect tree, hence this setting
					this.tree.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;

				    this.tree.BeforeCheck += new BeforeCheckEventHandler( this.OnTreeBeforeCheck );
					this.tree.AfterCheck += new AfterNodeChangedEventHandler( this.OnTreeAfterCheck );

					// Listen for the click event so we can toggle the check state
					this.tree.Click += new EventHandler( this.OnTreeClick );

					// set the style library name and style set name
					this.tree.StyleLibraryName = this.StyleLibraryName;
					this.tree.StyleSetName = this.StyleSetName;
					this.tree.UseAppStyling = this.UseAppStyling;
						
					if ( this.treeSettings != null )
					{
						if ( TreeSettings.HasAppearance && TreeSettings.ShouldSerializeAppearance() )
							this.tree.Appearance = TreeSettings.Appearance;
						
						this.tree.DrawsFocusRect = this.TreeSettings.DrawsFocusRect;
						this.tree.ExpansionIndicatorColor = this.TreeSettings.ExpansionIndicatorColor;
						this.tree.ExpansionIndicatorImageCollapsed = this.TreeSettings.ExpansionIndicatorImageCollapsed;
						this.tree.ExpansionIndicatorImageCollapsedHotTracked = this.TreeSettings.ExpansionIndicatorImageCollapsedHotTracked;
						this.tree.ExpansionIndicatorImageExpanded = this.TreeSettings.ExpansionIndicatorImageExpanded;
						this.tree.ExpansionIndicatorImageExpandedHotTracked = this.TreeSettings.ExpansionIndicatorImageExpandedHotTracked;
						this.tree.ExpansionIndicatorPadding = this.TreeSettings.ExpansionIndicatorPadding;
						this.tree.ExpansionIndicatorSize = this.TreeSettings.ExpansionIndicatorSize;
						this.tree.HideExpansionIndicators = this.TreeSettings.HideExpansionIndicators;
						this.tree.HideSelection = this.TreeSettings.HideSelection;
						this.tree.Indent = this.TreeSettings.Indent;
						this.tree.NodeConnectorColor = this.TreeSettings.NodeConnectorColor;
						this.tree.ShowLines = this.TreeSettings.ShowLines;
						this.tree.ShowRootLines = this.TreeSettings.ShowRootLines;
					}
				}

				return this.tree;

			}
		}  // FilterTree

        #region TreeDisplayStyleResolved

        /// <summary>
        /// The Vista view style draws the tree in WindowsVista style; every other view style uses
        /// Standard.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle TreeDisplayStyleResolved
		{
			get
			{
				if ( this.ViewStyleResolved == FilterUIProviderViewStyle.Vista )
					return Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;

                return Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.Standard;
			}
		}

        #endregion // TreeDisplayStyleResolved

        #endregion FilterTree

        #region MainPopupTool

        /// <summary>
        /// Its key is MAINMENU_KEY, which AddToolsToMenu and the toolbars manager compare against
        /// to tell the main menu from submenus.
        /// </summary>
        internal PopupMenuTool MainPopupTool
		{
			get
			{
				if ( this.mainPopupTool == null )
				{
					this.mainPopupTool = new PopupMenuTool( MAINMENU_KEY );
				}

				return this.mainPopupTool;
			}
		}
		#endregion MainPopupTool

		#region IsOkButtonEnabled
		internal bool IsOkButtonEnabled
		{
			get
			{
				return this.isOkButtonEnabled;
			}
		}
		#endregion IsOkButtonEnabled

			#region FilterCellEditor
		private FilterEditor FilterCellEditor
		{
			get
			{
				// Make sure the editor is created lazily when needed.
				if ( this.filterCellEditor == null )
				{
					this.filterCellEditor = new FilterEditor( this );

					// After the editor closes up, focus returns to it if it is still in edit mode.
					this.filterCellEditor.AfterCloseUp += new EventHandler( this.OnFilterCellEditorAfterCloseUp );
				}

				return this.filterCellEditor;
			}
		}
		#endregion FilterCellEditor

		#region OkCancelButtonsTool
		private FilterToolbarsManager.TBOkCancelButtonsTool OkCancelButtonsTool
		{
			get
			{
				if ( this.okCancelButtonsTool == null )
				{
					this.okCancelButtonsTool = new FilterToolbarsManager.TBOkCancelButtonsTool( this, OK_CANCEL_KEY );
				}

				return this.okCancelButtonsTool;
			}
		}
		#endregion OkCancelButtonsTool

		#region OnFilterCellEditorAfterCloseUp
		private void OnFilterCellEditorAfterCloseUp(object sender, EventArgs e)
		{
			if (this.filterCellEditor != null && this.filterCellEditor.IsInEditMode )
				this.filterCellEditor.Focus();
		}
		#endregion OnFilterCellEditorAfterCloseUp

		#region OnTBButtonToolClick
		/// <summary>
		/// Runs the action of a clicked menu button. A ButtonToolClick handler that sets Handled
		/// replaces the built-in action. Nothing happens once the column filter has been collected.
		/// </summary>
		private void OnTBButtonToolClick(object sender, ToolClickEventArgs e)
		{
			ColumnFilter lastColumnFilter = this.LastColumnFilter;

			// figure out which tool was clicked
			FilterToolbarsManager.TBFilterButtonTool buttonTool = e.Tool as FilterToolbarsManager.TBFilterButtonTool;

			if ( buttonTool != null )
			{
				FilterButtonTool filterButtonTool = buttonTool.FilterButtonTool;

				if ( null != filterButtonTool )
				{
					if ( null == lastColumnFilter )
						return;

					ButtonToolClickEventArgs args = new ButtonToolClickEventArgs( lastColumnFilter, filterButtonTool );
					this.OnButtonToolClick( args );

					if ( args.Handled )
						return;

					FilterOperandTool operandTool = filterButtonTool as FilterOperandTool;

					if ( operandTool != null )
					{
						// A special operand replaces the column's whole filter with a single
						// Equals condition on that operand.
						ColumnFilter newColumnFilter = new ColumnFilter( lastColumnFilter.Column, FilterLogicalOperator.Or );
						newColumnFilter.FilterConditions.Add( FilterComparisionOperator.Equals, operandTool.Operand );

						UltraGridFilterRow.ApplyNewFiltersHelper( lastColumnFilter, newColumnFilter,
							null != this.Rows ? this.Rows.FilterRow : null );
					}
					else
					{
						FilterCustomButtonTool customButtonTool = filterButtonTool as FilterCustomButtonTool;

						if ( customButtonTool != null )
						{
							ColumnFilter columnFilter = null;

							switch ( customButtonTool.ButtonType )
							{
								case CustomFilterButtonType.ClearFilters:
									{
										// Applying an empty Or filter clears the column.
										ColumnFilter newColumnFilter = new ColumnFilter( lastColumnFilter.Column, FilterLogicalOperator.Or );

										UltraGridFilterRow origFilterRow = this.Rows != null
											? this.Rows.FilterRow
											: null;

										UltraGridFilterRow.ApplyNewFiltersHelper( lastColumnFilter, newColumnFilter,
											origFilterRow,
											true,	// restoreOldFilterRowIfFiltersAreTheSame
											this.Rows != null ? this.Rows : null );

										break;
									}
								case CustomFilterButtonType.Equals:
								case CustomFilterButtonType.DoesNotEqual:
								case CustomFilterButtonType.Before:
								case CustomFilterButtonType.LessThanOrEqualTo:
								case CustomFilterButtonType.After:
								case CustomFilterButtonType.GreaterThanOrEqualTo:
								case CustomFilterButtonType.BeginsWith:
								case CustomFilterButtonType.EndsWith:
								case CustomFilterButtonType.Contains:
								case CustomFilterButtonType.DoesNotContain:
								{
									// When the current filter already matches this button, the
									// dialog edits a clone so it opens with the existing values.
									// Otherwise it gets a one-condition template with no value.
									if ( checkedDialogType == customButtonTool.ButtonType )
									{
										columnFilter = lastColumnFilter.Clone( );

									}
									else
									{
										columnFilter = new ColumnFilter( lastColumnFilter.Column, FilterLogicalOperator.Or );
										// This cast relies on the listed CustomFilterButtonType
										// values sharing numbers with the corresponding
										// FilterComparisionOperator values. The
										// (SpecialFilterOperand)null cast only picks the overload
										// for a null compare value.
										columnFilter.FilterConditions.Add( (FilterComparisionOperator)customButtonTool.ButtonType, (SpecialFilterOperand)null );
									}

									ShowCustomFilterDialog( columnFilter, customButtonTool.ButtonType );
								
									break;
								}
								
								case CustomFilterButtonType.Between:
								{
									if ( checkedDialogType == customButtonTool.ButtonType )
									{
										columnFilter = lastColumnFilter.Clone( );
									}
									else
									{
										// The Between template is two bounds joined with And:
										// greater than or equal to the first value and less than
										// or equal to the second.
										columnFilter = new ColumnFilter( lastColumnFilter.Column, FilterLogicalOperator.And );
										columnFilter.FilterConditions.Add( FilterComparisionOperator.GreaterThanOrEqualTo, (SpecialFilterOperand)null );
										columnFilter.FilterConditions.Add( FilterComparisionOperator.LessThanOrEqualTo, (SpecialFilterOperand)null );
									}

									ShowCustomFilterDialog( columnFilter, customButtonTool.ButtonType );

									break;
								}
								case CustomFilterButtonType.Custom:
									// Custom always starts from a clone of the current filter.
									ShowCustomFilterDialog( lastColumnFilter.Clone( ),
										customButtonTool.ButtonType );
									break;
							}
						}
					}
				}
			}
		}
		#endregion OnTBButtonToolClick

		#region OnTreeAfterCheck

		/// <summary>
		/// Handles a user check change: marks the tree as changed, syncs descendants and ancestors,
		/// and recomputes the select-all node. The flag and the disabled events stop the state
		/// changes made here from re-entering this handler.
		/// </summary>
		private void OnTreeAfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			// The isInitializingTree flag prevents reentrancy while check states are synchronized.
			if ( this.isInitializingTree )
				return;

			try
			{
				this.isInitializingTree = true;

				this.tree.EventManager.SetEnabled( TreeEventIds.AfterCheck, false );
				this.tree.EventManager.SetEnabled( TreeEventIds.BeforeCheck, false );

				// remember that changes were made to the tree
				this.treeHasChanges = true;
			
				CheckState newState = e.TreeNode.CheckedState;

				// Applies to the Case where SelectAll also present on the Tree
				if ( e.TreeNode == this.selectAllNode )
				{
					// Toggling select-all copies its new state to every root node and all their
					// descendants.
					foreach ( UltraTreeNode node in this.Tree.Nodes)
					{
						if ( node != e.TreeNode )
						{
							node.CheckedState = newState;
							SyncChildNodeCheckState( node );
						}
					}
				}
				else
				{
					SyncChildNodeCheckState( e.TreeNode );
					SyncParentNodeCheckState( e.TreeNode );
				}

				// Set the select all node to reflect a 1 or more checked nodes
				if ( e.TreeNode != this.selectAllNode &&
					this.Tree.Nodes.Contains( this.selectAllNode ) )
				{
					// The select-all node takes the common state of the other root nodes, or
					// becomes Indeterminate at the first mismatch. The early return still runs the
					// finally block.
					bool firstCheckStateFound = false;
					CheckState firstCheckState = CheckState.Checked;

					for ( int i = 0; i < this.Tree.Nodes.Count; i++ )
					{
						UltraTreeNode node = this.Tree.Nodes[i];
						if ( node == this.selectAllNode )
							continue;

						if ( !firstCheckStateFound ) 
						{
							// first retrieved checkstate found
							firstCheckState = node.CheckedState;
							firstCheckStateFound = true;
						}
						else
						{	// we found the first checkstate. any subsequent ones should match
							// or else the select all node becomes indeterminate.
							if ( !firstCheckState.Equals( node.CheckedState ) ) 
							{
								this.selectAllNode.CheckedState = CheckState.Indeterminate;
								return;
							}
						}    
					}


					this.selectAllNode.CheckedState = firstCheckState;
				}
			}
			finally
			{
				// The OK state and button area are refreshed only when this popup shows OK/Cancel.
				if ( this.lastShowOkCancel && this.MainPopupTool.Tools.Exists( OK_CANCEL_KEY ) )
				{
					this.UpdateEnableOKButton( );
					this.DirtyButtonAreaElement( );
				}
			
				// Cleared rather than restored; the handler only gets here when the flag was false
				// on entry.
				this.isInitializingTree = false;

				this.tree.EventManager.SetEnabled( TreeEventIds.AfterCheck, true );
				this.tree.EventManager.SetEnabled( TreeEventIds.BeforeCheck, true );
			}
		}
		#endregion OnTreeAfterCheck

		#region OnTreeBeforeCheck

		private void OnTreeBeforeCheck(object sender, BeforeCheckEventArgs e)
		{
			if ( this.isInitializingTree )
				return;

			// Clicking a partially checked node would normally uncheck it. Turning that into
			// Checked makes the click select everything below the node.
			if ( e.TreeNode.CheckedState == CheckState.Indeterminate &&
				e.NewValue == CheckState.Unchecked )
				e.NewValue = CheckState.Checked;
		}
		#endregion OnTreeBeforeCheck

		#region OnTreeClick

		// Toggles the check state of the node whose text was clicked
		private void OnTreeClick( object sender, EventArgs e )
		{
			// A click on a node's text toggles its check, and an Indeterminate node becomes
			// Checked. Clicks elsewhere, such as on the check box, are left to the tree.
			Point point = this.tree.PointToClient( Cursor.Position );
			NodeTextUIElement textElement = this.tree.UIElement.ElementFromPoint( point ) as NodeTextUIElement;

			if ( null != textElement )
			{
				UltraTreeNode node = textElement.Node;
				node.CheckedState = node.CheckedState == CheckState.Checked
					? CheckState.Unchecked
					: CheckState.Checked;
			}
		}

		#endregion OnTreeClick

		#region Dispose

		/// <summary>
		/// Releases the resources used by the component.
		/// </summary>
		/// <param name="disposing">True if managed resources should be released.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( null != this.filterCellEditor )
				{
					this.filterCellEditor.Dispose( );
					this.filterCellEditor = null;
				}

				if ( null != this.toolbarsManager )
				{
					this.toolbarsManager.Dispose( );
					this.toolbarsManager = null;
				}

				if ( null != this.menuSettings )
				{
					this.menuSettings.Dispose( );
					this.menuSettings = null;
				}

				// These fields only point into the tree and are cleared before the tree itself is
				// disposed.
				this.selectAllNode = null;
				this.blanksNode = null;
				this.errorsNode = null;
				this.nonErrorsNode = null;

				if ( null != this.tree )
				{
					this.tree.Dispose( );
					this.tree = null;
				}

				if ( null != this.treeSettings )
				{
					this.treeSettings.Dispose( );
					this.treeSettings = null;
				}

				if ( null != this.mainPopupTool )
				{
					this.mainPopupTool.Dispose( );
					this.mainPopupTool = null;
				}

				this.DisposeCachedFilterTools( );
			}

			base.Dispose( disposing );
		}

		#endregion Dispose

		#region OnPropertyChanged

		/// <summary>
		/// Invoked when a property of the component has changed.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPropertyChanged( PropertyChangedEventArgs e )
		{
			// Style library settings and ViewStyle are forwarded only to components already
			// created. base runs last.
			if ( e.ChangeInfo.PropId is UltraControlPropIds )
			{
				switch ( (UltraControlPropIds)e.ChangeInfo.PropId )
				{
					case UltraControlPropIds.StyleLibraryName:
						if ( null != this.toolbarsManager )
							this.ToolbarsManager.StyleLibraryName = this.StyleLibraryName;
						if ( null != this.tree )
							this.Tree.StyleLibraryName = this.StyleLibraryName;
						break;
					case UltraControlPropIds.StyleSetName:
						if ( null != this.toolbarsManager )
							this.ToolbarsManager.StyleSetName = this.StyleSetName;
						if ( null != this.tree )
							this.Tree.StyleSetName = this.StyleSetName;
						break;
					case UltraControlPropIds.UseAppStyling:
						if ( null != this.toolbarsManager )
							this.ToolbarsManager.UseAppStyling = this.UseAppStyling;
						if ( null != this.tree )
							this.Tree.UseAppStyling = this.UseAppStyling;
						break;
				}
			}
			else if ( e.ChangeInfo.PropId is PropertyIds )
			{
				if ( (PropertyIds)e.ChangeInfo.PropId == PropertyIds.ViewStyle )
				{
					if ( null != this.toolbarsManager )
						this.toolbarsManager.Style = this.ToolbarStyleResolved;

					if ( null != this.tree )
						this.tree.DisplayStyle = this.TreeDisplayStyleResolved;
				}
			}

			base.OnPropertyChanged( e );
		}

		#endregion OnPropertyChanged

		#region CreateComponentRole
		/// <summary>
		/// Returns the role that associates this object to a style
		/// </summary>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new UltraGridFilterUIProviderRole(this);
		}

		/// <summary>
		/// UltraGridFilterUIProviderRole used to initialize and resolve appearances for the UltraGridFilterUIProvider
		/// </summary>
        public class UltraGridFilterUIProviderRole : Infragistics.Win.AppStyling.ComponentRole
        {
            internal const string FILTERUIPROVIDER_ROLE_NAME = "UltraGridFilterUIProvider";

			private UltraGridFilterUIProvider provider;

			/// <summary>
			/// Captured once when the role is constructed.
			/// </summary>
			private System.ComponentModel.ISynchronizeInvoke synchronizingObject = DrawUtility.SynchronizingObject;

			/// <summary>
			/// Initializes a new <see cref="UltraGridFilterUIProviderRole"/>
			/// </summary>
			/// 
			public UltraGridFilterUIProviderRole(UltraGridFilterUIProvider provider)
                : base( provider, FILTERUIPROVIDER_ROLE_NAME)
			{
				this.PropertiesCacheCount = 7;

            	this.provider = provider;
			}

			/// <summary>
			/// Exposes this role's synchronizing object so the toolbars manager's role can share
			/// it.
			/// </summary>
			internal System.ComponentModel.ISynchronizeInvoke SynchronizingObjectInternal
			{
				get { return this.SynchronizingObject; }
			}

			/// <summary>
			/// Invoked when there is a need to retrive values by property name so that they can be cached on the instance
			/// </summary>
			/// <returns></returns>
			protected override string[] GetRoleNames()
			{
				return StyleUtils.GetSortedRoleNamesForCaching( );
			}

			/// <summary>
			/// Invoked when the style has been changed
			/// </summary>
			protected override void OnStyleChanged()
			{
				// A style change can alter the resolved theme and view style. The cached theme
				// value is dropped and both resolved values are pushed to child components that
				// exist.
				provider.useOsThemesResolved = ResolvedValueUnset;

				Infragistics.Win.DefaultableBoolean useOsThemes = ( provider.UseOsThemesResolved ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False );

				if ( null != provider.tree )
				{
					provider.tree.DisplayStyle = provider.TreeDisplayStyleResolved;

					provider.tree.UseOsThemes = useOsThemes;
				}

				if ( null != provider.toolbarsManager )
				{
					provider.toolbarsManager.Style = provider.ToolbarStyleResolved;

					provider.toolbarsManager.UseOsThemes = useOsThemes;
				}
				
			}


			/// <summary>
			/// Gets the synchronizing object that is to be used when accessing instance properties that are never changed. The synchronizing object of the control preferentially to a value of null is returned.
			/// </summary>
			protected override System.ComponentModel.ISynchronizeInvoke SynchronizingObject
			{
				get { return this.synchronizingObject; }
			}
		}
		#endregion // CreateComponentRole

	#region TreeFilterCondition Class

	/// <summary>
	/// Marker class indicating that an equals comparison was performed in the tree.
	/// </summary>
	[Serializable()]
	private class TreeFilterCondition : FilterCondition
	{
		/// <summary>
		/// Conditions of this type were built from tree selections. BuildCheckedLists uses the type
		/// to show them in the tree again.
		/// </summary>
		public TreeFilterCondition( FilterComparisionOperator comparisonOperator, object compareValue ) 
			: base ( comparisonOperator, compareValue )
		{
		}

		/// <summary>
		/// Deserialization constructor needed by the serializable base.
		/// </summary>
		protected TreeFilterCondition( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}
	}

    /// <summary>
    /// Marker class indicating that an equals comparison on has been performed on the errors node in the tree.
    /// </summary>
    [Serializable()]
    private class TreeDataErrorFilterCondition : DataErrorFilterCondition
    {
        /// <summary>
        /// Marks error and non-error conditions built from the tree, so BuildCheckedLists can show
        /// them in the tree again.
        /// </summary>
        public TreeDataErrorFilterCondition( bool shouldMatchError ) : base( shouldMatchError )
        {
        }

		protected TreeDataErrorFilterCondition( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}
    }

	#endregion TreeFilterCondition Class

	#region DateTreeNode Class

	/// <summary>
	/// Tree node for one date period that remembers its hierarchy level.
	/// </summary>
	private class DateTreeNode : UltraTreeNode
	{
		private DateHierarchyLevel level;

		public DateHierarchyLevel HierarchyLevel
		{
			get 
			{    return this.level; }
		}

		/// <summary>
		/// Hierarchy nodes get a key so PopulateTreeHelper can find and reuse them. Flat and
		/// Default use the argument as text and leave the key unset. The null base argument is cast
		/// to string to pick a constructor overload.
		/// </summary>
		public DateTreeNode( string key, DateHierarchyLevel level ) : base( (string)null )
		{
			this.level = level;

			switch ( level )
			{
				case DateHierarchyLevel.Year:
				case DateHierarchyLevel.Month:
				case DateHierarchyLevel.Day:
				case DateHierarchyLevel.Hour:
				case DateHierarchyLevel.Minute:
				case DateHierarchyLevel.Second:
					this.Key = key;
					break;

				case DateHierarchyLevel.Flat:
					this.Text = key;
					break;

				case DateHierarchyLevel.Default:
				default:
					this.Text = key;
					break;
			}
		}
	}

	#endregion DateTreeNode Class

	#region FilterDropDownEditorButton Class

	/// <summary>
	/// Dropdown button of the filter cell editor that opens this provider's popup.
	/// </summary>
	private class FilterDropDownEditorButton : DropDownEditorButtonBase
	{
		UltraGridFilterUIProvider provider; 

		/// <summary>
		/// Initializes a new <see cref="FilterDropDownEditorButton"/>
		/// </summary>
		public FilterDropDownEditorButton( UltraGridFilterUIProvider provider )
		{
			this.provider = provider;
		}

		#region Clone
		/// <summary>
		/// Creates a copy of this object
		/// </summary>
		public override object Clone()
		{
			FilterDropDownEditorButton newButton = new FilterDropDownEditorButton(this.provider);
			newButton.InitializeFrom(this);

			return newButton;
		}
		#endregion Clone

		#region CloseUp
		/// <summary>
		/// Invoked when the dropdown portion of an owning editor should be closed
		/// </summary>
		public override void CloseUp()
		{
			this.provider.Close( true );
		}
		#endregion CloseUp

		#region CreateInstanceDescriptor
		/// <summary>
		/// Returns an instance descriptor used at serialization time
		/// </summary>
		/// <param name="context">Type descriptor context</param>
		protected override System.ComponentModel.Design.Serialization.InstanceDescriptor CreateInstanceDescriptor(System.ComponentModel.ITypeDescriptorContext context)
		{
			return null;
		}
		#endregion CreateInstanceDescriptor

		#region DropDown
		/// <summary>
		/// Invoked when the dropdown portion of an owning editor should be displayed
		/// </summary>
		public override void DropDown()
		{
			// Opens the filter list for a filter row cell. A BeforeDropDown handler can cancel it.
			// Cells outside the filter row, a missing grid or column filter, and a value list that
			// is not a ValueList open nothing.
			bool cancel = false;
			this.provider.FilterCellEditor.FireBeforeDropDown( ref cancel );
			if ( cancel )
				return;

			EmbeddableUIElementBase mainElement = this.provider.FilterCellEditor.ElementBeingEdited;

			if ( mainElement == null || mainElement.Owner == null )
				return;

			Infragistics.Win.UltraWinGrid.UltraGridCell cell = mainElement.GetContext( typeof( Infragistics.Win.UltraWinGrid.UltraGridCell ) ) as Infragistics.Win.UltraWinGrid.UltraGridCell;

			// verify this is a filter row cell
			if ( null == cell || false == cell.IsFilterRowCell )
				return;

			UltraGridBase grid = null;
			grid = cell.Column.Layout != null ? cell.Column.Layout.Grid : null;

			if ( null != grid )
			{
				ColumnFilter colFilter = null;

				UltraGridBand band = cell.Band;
				RowFilterMode rowFilterModeResolved = band.RowFilterModeResolved;

				// The filter comes from the band or from the row's sibling collection, depending
				// on the band's row filter mode. Any other mode yields no filter.
				if ( rowFilterModeResolved == Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand )
					colFilter = band.ColumnFilters[cell.Column];
				else if ( rowFilterModeResolved == Infragistics.Win.UltraWinGrid.RowFilterMode.SiblingRowsOnly )
					colFilter = cell.Row.ParentCollection.ColumnFilters[cell.Column];

				if ( null == colFilter )
					return;

				if ( !( mainElement.Owner.GetValueList( mainElement.OwnerContext ) is ValueList ) )
					return;
			
				ValueList vl = mainElement.Owner.GetValueList( mainElement.OwnerContext ) as ValueList;

				// Use the rows from the element's context so the list reflects the rows
				// the column's filter applies to.
				RowsCollection rows = mainElement.GetContext( typeof( RowsCollection ), true ) as RowsCollection;

				// The element's rectangle is converted to screen coordinates for the popup's
				// exclusion rectangle.
				Rectangle dropRect = grid.RectangleToScreen(mainElement.DrawingRect);

				// Call the method that will display the filter drop down
				this.provider.Show( colFilter, rows, dropRect, vl );
			}
		}
		#endregion DropDown

		#region IsDroppedDown
		/// <summary>
		/// Indicates whether the dropdown portion of an owning editor is visible
		/// </summary>
		/// <value>True if the dropdown portion of the owning editor is visible, otherwise false.</value>
		/// <remarks>
		/// <p class="body">Returns true if the drop portion of the editor is open,false otherwise</p>
		/// </remarks>
		public override bool IsDroppedDown
		{
			get
			{
				return null != this.provider.mainPopupTool && this.provider.mainPopupTool.IsOpen;
			}
		}
		#endregion IsDroppedDown
	}

	#endregion FilterDropDownEditorButton Class

	#region FilterEditor Class

	/// <summary>
	/// Text editor for filter row cells whose dropdown is this provider's popup.
	/// </summary>
	private class FilterEditor : EditorWithText
	{
		UltraGridFilterUIProvider provider; 

		/// <summary>
		/// Initializes a new <see cref="FilterEditor"/>
		/// </summary>
		public FilterEditor( UltraGridFilterUIProvider provider )
		{
			this.provider = provider;

			// Add our custom dropdown button
			this.ButtonsRight.Add( new FilterDropDownEditorButton( provider ) );

		}

		#region IsExitingEditModeInternal
		/// <summary>
		/// Readonly property that returns whether the editor IsExitingEditMode
		/// </summary>
		internal bool IsExitingEditModeInternal
		{
			get
			{ 
				return this.IsExitingEditMode;
			}
		}
		#endregion IsExitingEditModeInternal

		#region DoCloseUp
		/// <summary>
		/// Invoked when the dropdown portion of an owning editor should be closed
		/// </summary>
		protected override void DoCloseUp()
		{
			this.provider.Close( true );
		}
		#endregion OnCloseUp

		#region DoDropDown
		/// <summary>
		/// Invoked when the dropdown portion of an owning editor should be displayed
		/// </summary>
		protected override bool DoDropDown()
		{
			// Index 0 is the FilterDropDownEditorButton added in the constructor; the cast fails
			// if another button is inserted before it. Returns IsShown because Show can return
			// without opening the popup.
			FilterDropDownEditorButton dropDownButton = (FilterDropDownEditorButton)this.ButtonsRight[0];
			dropDownButton.DropDown();

			return this.provider.IsShown;
		}
		#endregion DoDropDown

		#region SupportsDropDown
		/// <summary>
		/// True if the editor supports a dropdown.
		/// </summary>
		public override bool SupportsDropDown { get { return true; } }
		#endregion SupportsDropDown

		#region FireBeforeDropDown
		/// <summary>
		/// Used to invoke OnBeforeDropDown from the FilterDropDownEditorButton
		/// </summary>
		/// <param name="cancel">Whether the dropdown has been canceled</param>
		public void FireBeforeDropDown( ref bool cancel )
		{
			this.OnBeforeDropDown( ref cancel);
		}
		#endregion FireBeforeDropDown
	}

	#endregion FilterEditor Class

	#region FilterToolbarsManager Class

	/// <summary>
	/// Toolbars manager that hosts only the filter popup. It creates no docking areas and tracks
	/// keyboard movement into and out of the OK/Cancel area.
	/// </summary>
	internal class FilterToolbarsManager : UltraToolbarsManager
	{
		UltraGridFilterUIProvider provider; 
		
		/// <summary>
		/// Set when Escape closes a tool and cleared on every dropdown. A close that follows Escape
		/// does not apply tree changes.
		/// </summary>
		private bool processedEscapeKey = false;

		/// <summary>
		/// Read by OnAfterToolActivate to see where keyboard navigation came from.
		/// </summary>
		private ToolBase lastDeactivatedTool = null;

		/// <summary>
		/// Initializes a new <see cref="FilterToolbarsManager"/>
		/// </summary>
		public FilterToolbarsManager( UltraGridFilterUIProvider provider )
		{
			this.provider = provider;
		}


		#region CreateComponentRole
		/// <summary>
		/// Returns the role that associates this object to a style
		/// </summary>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new FilterToolbarsManagerComponentRole(this, this.provider);
		}
		#endregion //CreateComponentRole

		#region IsFormActive

		/// <summary>
		/// Returns true while the filter popup is open.
		/// </summary>
		protected override bool IsFormActive
		{
			get 
			{ 
				// Reports the manager as active only while the main popup is open.
				return provider.mainPopupTool != null && provider.mainPopupTool.IsOpen;
			}
		}
		#endregion IsFormActive

        #region OnAfterToolActivate

		/// <summary>
		/// Invoked after a tool is activated.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnAfterToolActivate( ToolEventArgs e )
		{
			base.OnAfterToolActivate( e );

			// support for popup
			if ( !this.provider.MainPopupTool.IsOpen )
				return;

			// Keyboard movement that reached the button area from another tool in the same menu.
			// If no enabled tool lies above the one just left, the move wrapped from the top, so
			// Cancel, the lower button, becomes active.
			if ( null != this.lastDeactivatedTool && e.Tool is TBOkCancelButtonsTool
                && this.lastDeactivatedTool.ParentCollection == e.Tool.ParentCollection )
			{
				// Detect case where the user moved up from the first item in the
                // popup and move to the buttons area
				if ( ( this.lastDeactivatedTool is TBFilterButtonTool &&
					((TBFilterButtonTool)this.lastDeactivatedTool).IsProcessingNavigationKey ) 
					|| ( this.lastDeactivatedTool is TBFilterMenuTool &&
					((TBFilterMenuTool)this.lastDeactivatedTool).IsProcessingNavigationKey ) 
					|| ( this.lastDeactivatedTool is TBFilterControlContainerTool &&
					((TBFilterControlContainerTool)this.lastDeactivatedTool).IsProcessingNavigationKey ) )
				{
					int index = this.lastDeactivatedTool.Index;

					// If the item that we just moved from is the first item,
					// set the active button to cancel
					//
					if ( index == 0 )
						this.provider.ActiveButton = ActionButtonType.Cancel;
					// Otherwise see if any item above the lastDeactivatedItem
					// is available. If none is, cancel becomes the active button.
					// 
					else
					{
						ToolsCollectionBase tools = e.Tool.ParentCollection;
						bool enableCancel = true;

						for ( int i = index - 1; i >= 0; i-- )
						{
							if ( tools[i].EnabledResolved )
							{
								// If there is at least one available item above the last item
								//
								enableCancel = false;
								break;
							}
						}

						// If the entire list above the "last" item is disabled
                        // then show the Cancel button as active
						//
						if ( enableCancel )
							this.provider.ActiveButton = ActionButtonType.Cancel;
	
					}
                }
			}
		}
		#endregion OnAfterToolActivate

		#region OnAfterToolCloseup

		/// <summary>
		/// Overridden. Called after a tool has closed.
		/// <p class="body">Invoked when a tool's popup window closes up.</p>
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnAfterToolCloseup(ToolDropdownEventArgs e)
		{
            base.OnAfterToolCloseup( e );

			// Apply the filter changes even when the popup is closed through 
			// modes other than the explicit ok/cancel button. For example,
			// user may close the dropdown by hitting Alt + F4.
			//
			if ( UltraGridFilterUIProvider.MAINMENU_KEY == e.Tool.Key )
			{
				// Changes are not applied if the escape key closed the popup
				// or if the OK/Cancel buttons were shown.
				//
				if ( ! this.processedEscapeKey && ! this.provider.lastShowOkCancel && this.provider.currentListHasTree )
					this.provider.ApplyTreeSelection( );

				if ( null != this.provider.filterCellEditor  )
				{
					if ( this.provider.filterCellEditor.IsDroppedDown )
						this.provider.filterCellEditor.CloseUp( );
				}

				this.provider.OnAfterCloseUp( );
			}

			// Detach the tree from the closed popup so it gets cleaned up properly.
			//
			PopupMenuTool mainMenuTool = e.Tool as PopupMenuTool;
			if ( null != mainMenuTool && null != this.provider.tree )
            {
				for ( int i = 0; i < mainMenuTool.Tools.Count; i++ )
				{
					if ( mainMenuTool.Tools[i].Control == this.provider.tree )
						this.provider.tree.Parent = null;
				}
			}
            
		}
		#endregion // OnAfterToolCloseup

		#region OnAfterToolDeactivate

		/// <summary>
		/// Invoked after the tool has been deactivated.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnAfterToolDeactivate( ToolEventArgs e )
		{
			base.OnAfterToolDeactivate( e );

			if ( this.provider.MainPopupTool.IsOpen && e.Tool is TBOkCancelButtonsTool )
			{
				// Leaving the button area resets the choice to OK; OnBeforeToolActivate chooses
				// again on the next entry.
				this.provider.ActiveButton = ActionButtonType.Ok;
			}


			this.lastDeactivatedTool = e.Tool;
		}
		#endregion OnAfterToolDeactivate

		#region OnAfterToolDropdown

		/// <summary>
		/// Invoked after a tool's popup window is displayed. 
		/// </summary>
		/// <param name="e">Tool's Event arguments</param>
		/// <remarks>
		/// <p class="body">This method invoked after a tool has popped up. E.g. after a MenuTool's submenu popped up or a ComboBoxTool's dropdown popped up. Use the ToolDropdownEventArgs.Tool property to retrieve the tool that is popping up.</p>
		/// </remarks>
		protected override void OnAfterToolDropdown( ToolDropdownEventArgs e )
		{
			base.OnAfterToolDropdown( e );

			// Reset the processedEscapeKey flag that might have been set on a
			// previous popup
			//
			this.processedEscapeKey = false;

			// Activate the Ok/Cancel buttons tool
			if ( UltraGridFilterUIProvider.MAINMENU_KEY == e.Tool.Key )
			{
				PopupMenuTool menuTool = e.Tool as PopupMenuTool;
				if ( null != menuTool )
				{
					if ( menuTool.Tools.Exists( UltraGridFilterUIProvider.OK_CANCEL_KEY ) )
					{
						TBOkCancelButtonsTool okCancelTool = menuTool.Tools[
							UltraGridFilterUIProvider.OK_CANCEL_KEY] as
							TBOkCancelButtonsTool;

						if ( null != okCancelTool )
						{
							// Marked as the initial activation so its first Up or Down key is
							// handled as in PreProcessNavigationKey.
							okCancelTool.IsInitialActivation = true;
							okCancelTool.BringIntoView();
							okCancelTool.IsActiveTool = true;
						}
					}
				}
			}			
		}
		#endregion OnAfterToolDropdown

		#region OnBeforeToolActivate

		/// <summary>
		/// Invoked before a tool is activated.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBeforeToolActivate( CancelableToolEventArgs e )
		{
            base.OnBeforeToolActivate( e );

            // Support popups
            if ( e.Cancel || !this.provider.MainPopupTool.IsOpen )
                return;

            TBOkCancelButtonsTool okCancelTool = e.Tool as TBOkCancelButtonsTool;
            if ( null != okCancelTool )
            {
                // Entering from the tool directly above selects OK, the upper button. Entering
                // from anywhere else selects Cancel.
                ToolBase lastTool = this.ActiveTool;
                if ( null != lastTool
                    && lastTool.ParentCollection == okCancelTool.ParentCollection )
                {
                    // If the user moved down from the item right above the Ok/Cancel buttons
                    // the active button is the Ok button
                    //
                    if ( lastTool.Index == ( okCancelTool.Index  - 1 ) )
                        this.provider.ActiveButton = ActionButtonType.Ok;
                    // Otherwise set the Cancel button as the active button
                    //
                    else
                        this.provider.ActiveButton = ActionButtonType.Cancel;
                }
            }


		}
		#endregion // OnBeforeToolActivate

		#region OnProcessEscapeKey

		/// <summary>
		/// Called when the Escape key has been pressed on tool and it should be closed and not canceled.
		/// </summary>
		protected override void OnProcessEscapeKey( )
		{
			// Only records the key. OnAfterToolCloseup reads it to skip applying tree changes.
			this.processedEscapeKey = true;
		}
		#endregion OnProcessEscapeKey

		#region ShouldCreateDockingAreas

		/// <summary>
		/// Indicates whether the UltraToolbarsManager should create its docking areas. 
		/// </summary>
		/// <remarks>
		/// <p class="body">When set to false, it will prevent docking areas from being created.</p>
		/// </remarks>
		protected override bool ShouldCreateDockingAreas
		{
			get
			{
				return false;
			}
		}
		#endregion // ShouldCreateDockingAreas

		#region FilterToolbarsManagerComponentRole

		// Role that uses the provider role's synchronizing object, which avoids deadlocks
		// when a background thread tries to access the UI thread while it is busy.
		//
		private class FilterToolbarsManagerComponentRole : UltraToolbarsManagerRole
		{
			private UltraGridFilterUIProvider provider;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="manager"></param>
			/// <param name="provider"></param>
			public FilterToolbarsManagerComponentRole( UltraToolbarsManager manager, 
				UltraGridFilterUIProvider provider ) : base( manager )
			{
				this.provider = provider;
			}

			/// <summary>
			/// The synchronizing object of the control preferentially to a value of null is returned.
			/// </summary>
			protected override System.ComponentModel.ISynchronizeInvoke SynchronizingObject
			{
				get 
				{
					// Falls back to null when the provider's role is not an
					// UltraGridFilterUIProviderRole.
					UltraGridFilterUIProviderRole filterUIProviderRole = this.provider.ComponentRole as UltraGridFilterUIProviderRole;
					return null != filterUIProviderRole
						? filterUIProviderRole.SynchronizingObjectInternal
						: null;
				}
			}
		}

		#endregion // FilterToolbarsManagerComponentRole

		#region TBOkCancelButtonsTool

		/// <summary>
		/// Menu item that draws the OK and Cancel buttons. Which button is active is kept in the
		/// provider's ActiveButton.
		/// </summary>
		internal class TBOkCancelButtonsTool : ToolBase
		{
			UltraGridFilterUIProvider provider;

			private bool isInitialActivation = false;

			private const int BUTTON_AREA_HEIGHT = 35;
			private const int BUTTON_AREA_WIDTH = 250;

			internal bool IsInitialActivation
			{
				get { return this.isInitialActivation; }
				set { this.isInitialActivation = value; }
			}

			public TBOkCancelButtonsTool( UltraGridFilterUIProvider provider, string key) : base( key )
			{
				this.provider = provider;
			}


			/// <summary>
			/// Enforces a minimum of 250 by 35 pixels: 180 by 20 becomes 250 by 35, and 300 by 20
			/// becomes 300 by 35.
			/// </summary>
			protected override void AdjustMenuItemSize(ref System.Drawing.Size size)
			{
				if ( size.Height < BUTTON_AREA_HEIGHT || size.Width < BUTTON_AREA_WIDTH )
					size = new System.Drawing.Size( Math.Max( BUTTON_AREA_WIDTH, size.Width ),
						Math.Max( size.Height, BUTTON_AREA_HEIGHT ) );
			}

			protected override ToolBase Clone(bool cloneNewInstance)
			{
				TBOkCancelButtonsTool clone = new TBOkCancelButtonsTool( this.provider, Key );
				clone.InitializeFrom( this, cloneNewInstance );
				return clone;
			}

			protected override AccessibleRole DefaultAccessibleRole
			{
				get
				{
					return AccessibleRole.Grouping;
				}
			}



			protected override string DefaultAction
			{
				get
				{
					return null;
				}
			}


			protected override bool DrawAsActive
			{
				get
				{
					return false;
				}
			}

			protected override UIElement GetMenuUIElement(ToolBase tool, UIElement parentElement, object menuItemContext)
			{
				return new ActionButtonAreaUIElement( provider, parentElement, menuItemContext );
			}

			protected override System.Type GetMenuUIElementType()
			{
				return typeof(ActionButtonAreaUIElement);
			}

			protected override Type GetToolbarUIElementType()
			{
				return null;
			}

			protected override void OnDeactivate()
			{
				base.OnDeactivate( );
				this.isInitialActivation = false;
			}
			
			/// <summary>
			/// Invoked by owning collection of the tool when the KeyDown event was detected for keys that require
			/// special processing such as keys that should displace the focus to other controls (Tab, Left, Right etc...).
			/// As an example, if such a key is detected then the owning collection will check for a TextBoxBaseTool on
			/// the right side and pass it to the TextBoxBaseTool.
			/// </summary>
			/// <param name="keyCode"></param>
			/// <returns>True if the key was processed by this method and false otherwise</returns>
			protected override bool PreProcessNavigationKey(System.Windows.Forms.Keys keyCode)
			{
				// Tab, Shift+Tab, Left and Right are first folded into Down and Up. From Cancel,
				// Up moves to OK if it is enabled, and Return closes without applying. From OK,
				// Down moves to Cancel, and Return applies and closes only when OK is enabled.
				// During the initial activation, Down from OK does not move to Cancel, and Up
				// selects Cancel before leaving the area.
				if ( this.IsActiveTool )
				{
					// Treat Tab and Shift+Tab as down and up
					//
					if ( Keys.Tab == keyCode )
					{
						if ( Keys.Shift == ( Control.ModifierKeys & Keys.Shift ) )
							keyCode = Keys.Up;
						else
							keyCode = Keys.Down;
					}
					else if ( Keys.Left == keyCode ||
						keyCode == Keys.Right )
					{
						// Left and right don't really make much sense so just
						// treat them as up and down
						//
						if ( Keys.Left == keyCode )
							keyCode = Keys.Up;
						else if ( Keys.Right == keyCode )
							keyCode = Keys.Down;
					}

					// Check to see if the user wants to move between the buttons
					// or press the active one
					//
					switch ( provider.ActiveButton )
					{
                        case ActionButtonType.Cancel:
                            if ( keyCode == Keys.Up && this.provider.IsOkButtonEnabled )
                            {
								provider.ActiveButton = ActionButtonType.Ok;
                                return true;
                            }
                            else if ( keyCode == Keys.Return )
                            {
                                this.provider.Close( false );
                                return true;
                            }
							break;

                        case ActionButtonType.Ok:
                            if ( keyCode == Keys.Down && false == this.isInitialActivation )
                            {
                                provider.ActiveButton = ActionButtonType.Cancel;
                                return true;
                            }
                            else if ( keyCode == Keys.Return )
                            {
                                if ( this.provider.IsOkButtonEnabled )
                                    this.provider.Close( true );

                                return true;
                            }
							else if ( this.isInitialActivation && Keys.Up == keyCode )
								this.provider.ActiveButton = ActionButtonType.Cancel;

							break;
					}


					// Otherwise move to another tool in the menu
					//
					if ( this.Index > 0 )
					{
						// Up moves to the nearest enabled tool above, stopping at the first tool.
						// Down wraps to the first enabled tool from the top without passing this
						// one. For example, with a disabled A, then B, then the buttons, Down
						// activates B. Nothing moves when the button area is the first tool, and a
						// search that ends on a disabled tool leaves the key unprocessed.
						ToolBase tool = null;
						if ( Keys.Up == keyCode )
						{
							// loop up until we find an item that isn't disabled
							int i = this.Index - 1;

							tool = this.ParentCollection[ i ];

							while ( !tool.EnabledResolved && i > 0 ) 
							{
								tool = this.ParentCollection[--i];
							}
						}
						else if ( Keys.Down == keyCode )
						{
							// loop from the top until we find an item that isn't disabled
							int i = 0;
							tool = this.ParentCollection[i];

							while ( !tool.EnabledResolved && i < this.Index )
							{
								tool = this.ParentCollection[++i];
							}
						}

						// Make sure the tool is enabled
						if ( null != tool && tool.EnabledResolved )
						{
							tool.BringIntoView();

							tool.IsActiveTool = true;

							return true;
						}
					}
				}

				return false;
			}

            public override UIRole UIRoleOnMenus
            {
                get
                { 
					return StyleUtils.GetRole(this.provider, StyleUtils.Role.FilterProviderActionButtonArea); 
				}
            }

            public override UIRole UIRoleOnRibbonGroups
            {
                get { return null; }
            }

            public override UIRole UIRoleOnToolbars
            {
                get { return null; }
            }

		}
		#endregion TBOkCancelButtonsTool

		#region TBFilterButtonTool

		/// <summary>
		/// Menu button tool that carries the FilterButtonTool it was created for.
		/// </summary>
		internal class TBFilterButtonTool : StateButtonTool
		{
			/// <summary>
			/// True only between pre- and post-processing of a navigation key, so
			/// OnAfterToolActivate can tell keyboard moves from other activations.
			/// </summary>
			private bool isProcessingNavigationKey = false;

			// The filter tool this tool was created for
			//
			private FilterButtonTool filterButtonTool = null;
		
			/// <summary>
			/// Creates an instance of a TBFilterButtonTool
			/// </summary>
			/// <param name="key">Unique key for this tool</param>
			/// <param name="filterButtonTool"></param>
			public TBFilterButtonTool( string key, 
				FilterButtonTool filterButtonTool ) : base( key )
			{
				// A button tool must wrap a FilterButtonTool, because OnTBButtonToolClick reads it
				// back.
				if ( filterButtonTool == null )
					throw new ArgumentException();

				this.filterButtonTool = filterButtonTool; 
			}

			#region FilterButtonTool
			/// <summary>
			/// Returns the filter tool this tool was created for.
			/// </summary>
			public FilterButtonTool FilterButtonTool
			{
				get { return this.filterButtonTool;	}
			}
			#endregion FilterButtonTool

			#region IsProcessingNavigationKey
			/// <summary>
			/// IsProcessingNavigationKey
			/// </summary>
			public bool IsProcessingNavigationKey
			{
				get { return this.isProcessingNavigationKey; }
			}
			#endregion IsProcessingNavigationKey

			#region Clone
			/// <summary>
			/// Used while cloning off a shared tool to create a tool instance.
			/// </summary>
			/// <param name="cloneNewInstance">Indicates whether to clone off an existing instance. This is set to true when cloning off a child of a ToolBase. It is set to false when cloning off a ToolBase based on the context.</param>
			/// <returns>The clone.</returns>
			protected override ToolBase Clone( bool cloneNewInstance )
			{
				TBFilterButtonTool clone = new TBFilterButtonTool( Key, this.filterButtonTool );
				clone.InitializeFrom( this, cloneNewInstance );
				return clone;
			}
			#endregion // Clone

			#region PostProcessNavigationKey

			/// <summary>
			/// Post processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			protected override void PostProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = false;
				base.PostProcessNavigationKey( keyCode );
			}
			#endregion PostProcessNavigationKey

			#region PreProcessNavigationKey

			/// <summary>
			/// Pre processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			/// <returns></returns>
			protected override bool PreProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = true;
				return base.PreProcessNavigationKey( keyCode );
			}
			#endregion PreProcessNavigationKey
		}
		#endregion TBFilterButtonTool

		#region TBFilterControlContainerTool

		internal class TBFilterControlContainerTool : ControlContainerTool
		{
			private bool isChecked = false;

			private bool isProcessingNavigationKey = false;

			public TBFilterControlContainerTool(string key) : base(key)
			{
			}

			#region IsChecked
			/// <summary>
			/// Drives IsPressed, so the tree item draws as pressed when the current filter came
			/// from the tree.
			/// </summary>
			public bool IsChecked
			{
				get { return this.isChecked;}
				set { this.isChecked = value; }
			}
			#endregion IsChecked

			#region IsProcessingNavigationKey
			public bool IsProcessingNavigationKey
			{
				get { return this.isProcessingNavigationKey; }
				// Settable because FilterTree sets it around its own moves between tools.
				set { this.isProcessingNavigationKey = value; }
			}
			#endregion IsProcessingNavigationKey

			#region Clone
			protected override ToolBase Clone(bool cloneNewInstance)
			{
				TBFilterControlContainerTool clone = new TBFilterControlContainerTool( Key );
				clone.InitializeFrom( this, cloneNewInstance );				

				// The casts require both tools to host a FilterTree. The clone keeps the tree
				// linked to its container.
				clone.IsChecked = this.IsChecked;
				((FilterTree)(clone.Control)).ControlContainer = ((FilterTree)(this.Control)).ControlContainer; 
				return clone;

			}
			#endregion Clone


			protected override bool IsVisibleOnMenus
			{
				get
				{
					return true;
				}
			}

			#region PostProcessNavigationKey

			/// <summary>
			/// Post processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			protected override void PostProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = false;
				base.PostProcessNavigationKey( keyCode );
			}
			#endregion PostProcessNavigationKey

			#region PreProcessNavigationKey

			/// <summary>
			/// Pre processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			/// <returns></returns>
			protected override bool PreProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = true;
				return base.PreProcessNavigationKey( keyCode );
			}
			#endregion PreProcessNavigationKey

			#region IsPressed
			protected override bool IsPressed
			{
				get
				{
					return this.IsChecked;
				}
			}
			#endregion IsPressed
		}
		#endregion TBFilterControlContainerTool

		#region TBFilterMenuTool

		internal class TBFilterMenuTool : PopupMenuTool
		{
			private bool isProcessingNavigationKey = false;
		
			/// <summary>
			/// Creates an instance of a TBFilterMenuTool
			/// </summary>
			/// <param name="key">Unique key for this tool</param>
			public TBFilterMenuTool( string key ) : base( key )
			{
			}

			#region IsProcessingNavigationKey
			/// <summary>
			/// IsProcessingNavigationKey
			/// </summary>
			public bool IsProcessingNavigationKey
			{
				get { return this.isProcessingNavigationKey; }
			}
			#endregion IsProcessingNavigationKey

			#region Clone
			/// <summary>
			/// Used while cloning off a shared tool to create a tool instance.
			/// </summary>
			/// <param name="cloneNewInstance">Indicates whether to clone off an existing instance. This is set to true when cloning off a child of a ToolBase. It is set to false when cloning off a ToolBase based on the context.</param>
			/// <returns>The clone.</returns>
			protected override ToolBase Clone( bool cloneNewInstance )
			{
				TBFilterMenuTool clone = new TBFilterMenuTool( Key );
				clone.InitializeFrom( this, cloneNewInstance );
				return clone;
			}
			#endregion // Clone

			#region PostProcessNavigationKey

			/// <summary>
			/// Post processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			protected override void PostProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = false;
				base.PostProcessNavigationKey( keyCode );
			}
			#endregion PostProcessNavigationKey

			#region PreProcessNavigationKey

			/// <summary>
			/// Pre processes navigation keys.
			/// </summary>
			/// <param name="keyCode">The pressed navigation keys.</param>
			/// <returns></returns>
			protected override bool PreProcessNavigationKey( Keys keyCode )
			{
				isProcessingNavigationKey = true;
				return base.PreProcessNavigationKey( keyCode );
			}
			#endregion PreProcessNavigationKey
			// Menus should be highlighted when any of their children menu items are highlighted.
			// 
			#region DisplayAsPressedWhenAnyChildMenuItemIsPressed

			/// <summary>
			/// Returns true if the tool should be displayed as pressed when any of its child menu items is pressed/highlighted.
			/// </summary>
			protected override bool DisplayAsPressedWhenAnyChildMenuItemIsPressed
			{
				get { return true;	}
			}
			#endregion // DisplayAsPressedWhenAnyChildMenuItemIsPressed
		}
		#endregion TBFilterMenuTool
	}
		
	#endregion FilterToolbarsManager Class

	#region FilterTree Class
	/// <summary>
	/// Tree hosted in the popup that hands Tab and arrow keys at its edges back to the toolbars
	/// manager.
	/// </summary>
	internal class FilterTree : Infragistics.Win.UltraWinTree.UltraTree
	{
		FilterToolbarsManager.TBFilterControlContainerTool controlContainer = null;

		/// <summary>
		/// The stored container is the shared tool. Once the menu holds an instance of it, the
		/// first instance is returned instead.
		/// </summary>
		public FilterToolbarsManager.TBFilterControlContainerTool ControlContainer
		{
			get 
			{
				if ( this.controlContainer != null )
				{
					if ( this.controlContainer.SharedProps.ToolInstances.Count > 0 )
					{
						return this.controlContainer.SharedProps.ToolInstances[0] as FilterToolbarsManager.TBFilterControlContainerTool;
					}
				}
				return this.controlContainer;
			}
			set { controlContainer = value; }
		}

		/// <summary>
		/// Index of the first tree container tool, or -1 when there is none or the collection is
		/// empty.
		/// </summary>
		private static int GetIndexOfTreeContainer( ToolsCollectionBase tools )
		{
			if ( tools == null || tools.Count == 0 )
				return -1;

			for ( int i = 0; i < tools.Count; i++ )
			{
				if ( tools[i] is FilterToolbarsManager.TBFilterControlContainerTool )
					return i;
			}

			return -1;

		}

		protected override void OnPreviewKeyDown( System.Windows.Forms.PreviewKeyDownEventArgs e )
		{
			// Indicate that Tab is an input key so that OnKeyDown is raised for it.
			if ( e.KeyCode == System.Windows.Forms.Keys.Tab )
			{
				e.IsInputKey = true;
			}

			base.OnPreviewKeyDown(e);
			return;
		}

		/// <summary>
		/// Fires the KeyDown event.
		/// </summary>
		/// <param name="e">Event parameters (contains the event data).</param>
		/// <remarks>
		/// <p class="body">Raises the <see cref="Control.KeyDown"/> event. Inheriting classes should override OnKeyDown rather than adding an event handler to the <b>KeyDown</b> event.</p>
		/// </remarks>
		///
		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Applies only when a root-level node is active. Shift+Tab, or Up on the first root
			// node, moves to the previous enabled tool; Tab, or Down on the last root node, moves
			// to the next one. Both wrap around the menu and stop once they come back to the tree.
			// All other keys reach the tree as usual.
			if( this.ActiveNode != null && this.ActiveNode.Parent == null )
			{
				// if the user presses tab + shift, or the up arrow when the first node is active, 
				// allow the toolbars manager to navigate to the previous tool
				//
				if ( ( e.KeyCode == System.Windows.Forms.Keys.Tab && e.Shift )
					|| ( e.KeyCode == System.Windows.Forms.Keys.Up && this.ActiveNode.Index == 0 ) )
				{
					if ( this.ControlContainer != null )
					{
						ToolsCollectionBase tools = this.ControlContainer.ToolbarsManager.ActiveTool != null
							? this.ControlContainer.ToolbarsManager.ActiveTool.ParentCollection
							: null;

						if ( tools != null )
						{
							int index = GetIndexOfTreeContainer( tools );

							if( index >= 0 && tools.Count > 1 )
							{
								int previousIndex = index;
								ToolBase targetTool = null;

								do
								{
									// With four tools and the tree at index 1, the search tries 0,
									// then 3, then 2.
									previousIndex--;

									if( previousIndex < 0 )
										previousIndex = tools.Count - 1;

									// this will happen when we have looped thru the entire collection
									//
									if ( previousIndex == index )
										return;

									targetTool = tools[previousIndex];

								} while( ! targetTool.EnabledResolved );

								// Set while activating the target so OnAfterToolActivate treats
								// the move as keyboard navigation.
								try { this.ControlContainer.IsProcessingNavigationKey = true;

									targetTool.BringIntoView();
									targetTool.IsActiveTool = true;
								} finally { this.ControlContainer.IsProcessingNavigationKey = false; }

								return;
							}
						}
					}
				}
				// if the user presses tab, or down arrow when the last node is active,
				// allow the toolbars manager to navigate to the next tool
				//
				else if( ( e.KeyCode == System.Windows.Forms.Keys.Tab && !e.Shift  )
					|| ( e.KeyCode == System.Windows.Forms.Keys.Down && this.ActiveNode.Index == this.Nodes.Count - 1 ) )
				{
					if ( this.ControlContainer != null )
					{
						ToolsCollectionBase tools = this.ControlContainer.ToolbarsManager.ActiveTool != null
							? this.ControlContainer.ToolbarsManager.ActiveTool.ParentCollection
							: null;

						if ( tools != null )
						{	
							int index = GetIndexOfTreeContainer( tools );

							if( index >= 0 && tools.Count > 1 )
							{

								int nextIndex = index;
								ToolBase targetTool = null;

								do
								{
									nextIndex++;

									if( nextIndex == tools.Count )
										nextIndex = 0;

									// this will happen when we have looped thru the entire collection
									//
									if ( nextIndex == index )
										return;

									targetTool = tools[nextIndex];

								} while( ! targetTool.EnabledResolved );

								try { this.ControlContainer.IsProcessingNavigationKey = true;

									targetTool.IsActiveTool = true;
									targetTool.BringIntoView();
								} finally { this.ControlContainer.IsProcessingNavigationKey = false; }

								return;
							}
						}
					}
				}
			}

			base.OnKeyDown(e);
		}
	}
	#endregion FilterTree Class
	}

	#endregion UltraGridFilterUIProvider
}
