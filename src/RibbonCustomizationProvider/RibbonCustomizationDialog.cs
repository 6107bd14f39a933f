/*
 * Hosts two customization controls, one on a tab keyed "Ribbon" and one on a tab keyed "QAT",
 * inside a form with OK and Cancel buttons. The main constructor first builds the designer
 * controls, then stores the toolbars manager, serialization format and provider, and calls
 * Initialize to push those three values into both controls and load localized captions. Only after
 * that does it use the provider's resolved flags to show or hide each tab. Most public property
 * setters keep a cached copy and forward the value to both child controls.
 * RibbonCustomizationViewCreationFilter runs its own tree node element creation and focus drawing
 * first, then passes each call on to optional user filters.
 */
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// A dialog for customizing an <see cref="Infragistics.Win.UltraWinToolbars.UltraRibbon"/>.
	/// </summary>
	public partial class RibbonCustomizationDialog : System.Windows.Forms.Form
	{
        #region Constants

        /// <summary>
        /// These keys are used by the AllowRibbonCustomization and AllowQATCustomization setters
        /// and by InitializeStrings to look up tabs, and Initialize assigns them to tabs 0 and 1,
        /// so a key must stay identical everywhere it is used.
        /// </summary>
        internal const string RIBBON_TAB_KEY = "Ribbon";
        internal const string QAT_TAB_KEY    = "QAT";

        #endregion Constants
        #region Member Variables

        /// <summary>
        /// May be null; it must be stored before Initialize runs, because Initialize hands it to
        /// both customization controls.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider provider;

        // Added ability to respect the StockItemModificationOptions when customizing the ribbon.
        // 
        private StockItemModificationOption stockItemModificationOptions;

        /// <summary>
        /// Set once by the main constructor; Initialize reads it through the ToolbarsManager
        /// property to pass it to the child controls.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so every
        /// control the body touches already exists.
        /// </summary>
        internal RibbonCustomizationDialog( Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager,
            Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider provider,
            // Added the ability to control the serializaiton format.
            // 
            SerializationFormat serializationFormat )
			: this( )
		{
            // Checked first because manager.Ribbon is dereferenced below whenever a provider is
            // supplied.
            if ( null == manager ) 
                throw new ArgumentNullException( "manager" );

            this.toolbarsManager = manager;

            // Overwrites the Binary field initializer; it has to be set before Initialize, which
            // copies it into both controls.
            this.defaultSerializationFormat = serializationFormat;

            // Added AllowRibbonCustomization and AllowQATCustomization properties.
            // 
            this.provider = provider;
            // Runs after the fields are assigned, since it reads the provider, manager and format
            // from them.
            this.Initialize( );
            // With a null provider both Allow flags keep their default of true, so both tabs stay
            // visible.
            if ( null != provider )
            {
                AllowRibbonCustomization = provider.AllowRibbonCustomizationResolved;
                // Both conditions must hold: a provider that allows QAT customization still hides
                // the QAT tab if the ribbon's Quick Access Toolbar is not visible (true and false
                // gives false).
                AllowQATCustomization = provider.AllowQATCustomizationResolved
                    && manager.Ribbon.QuickAccessToolbar.Visible;
            }
		}

		/// <summary>
		/// Only builds the designer controls; it skips Initialize, so used alone the child controls
		/// get no provider, manager or format.
		/// </summary>
		internal RibbonCustomizationDialog( ) 
		{
			InitializeComponent( );
		}

		#endregion Constructor

        #region Public Methods

        #region SetAppStyling

        /// <summary>
		/// Sets up the component roles with the specified app styling.
		/// </summary>
		/// <param name="styleLibraryName">The style library name to use for the component roles.</param>
		/// <param name="styleSetName">The style set name to use for the component roles.</param>
		/// <param name="useAppStyling">Boolean indicating whether to enable the roles.</param>
		public void SetAppStyling( string styleLibraryName, string styleSetName, bool useAppStyling )
		{
			// Applies the role settings to the form's child components; the two customization
			// controls are then given their own ComponentRole values explicitly.
			Infragistics.Win.AppStyling.StyleUtilities.SynchronizeComponentRoleSettingsOnChildren(this, useAppStyling, styleSetName, true, styleLibraryName);

			// Setup appstyling on the ribbon customization controls.
			// 
            this.ribbonCustomizationControl1.ComponentRole.StyleSetName = styleSetName;
            this.ribbonCustomizationControl1.ComponentRole.Enabled = useAppStyling;
            this.ribbonCustomizationControl1.ComponentRole.StyleLibraryName = styleLibraryName;

			// Setup appstyling on the ribbon customization controls.
			// 
            this.qatCustomizationControl1.ComponentRole.StyleSetName = styleSetName;
            this.qatCustomizationControl1.ComponentRole.Enabled = useAppStyling;
            this.qatCustomizationControl1.ComponentRole.StyleLibraryName = styleLibraryName;
		}

		#endregion // SetAppStyling

        #region SpecifyUserUIFilter

        /// <summary>
        /// Specifies additional UI filters. This method could be used
        /// to specify new and supplementary UI filters. It's a merge operation
        /// so filters that are already specified are preserved.
        /// </summary>
        /// <param name="creationFilter">An IUIElementCreationFilter implementation.</param>
        /// <param name="drawFilter">An IUIElementDrawFilter implementation.</param>
        /// <param name="cursorFilter">An IUIElementCursorFilter implementation.</param>
        public void SpecifyUserUIFilter( 
            IUIElementCreationFilter creationFilter, 
            IUIElementDrawFilter drawFilter, 
            IUIElementCursorFilter cursorFilter )
        {
            // The chained assignment runs right to left, so all seven components get the same
            // creationFilter instance, and passing null assigns null to every one of them.
            this.formManager.CreationFilter
                = this.tabControl.CreationFilter

                // Added the ability to assign for AppStyling.
                // 
                = this.btnOK.CreationFilter
                = this.btnCancel.CreationFilter
                = this.gbBackground.CreationFilter

                = this.qatCustomizationControl1.CreationFilter
                = this.ribbonCustomizationControl1.CreationFilter

                = creationFilter;

            // The draw filter is handed to the same seven components in the same way.
            this.formManager.DrawFilter
                = this.tabControl.DrawFilter

                // Added the ability to assign for AppStyling.
                // 
                = this.btnOK.DrawFilter
                = this.btnCancel.DrawFilter
                = this.gbBackground.DrawFilter

                = this.qatCustomizationControl1.DrawFilter
                = this.ribbonCustomizationControl1.DrawFilter

                = drawFilter;

            // The cursor filter follows the same pattern as the creation and draw filters.
            this.formManager.CursorFilter
                = this.tabControl.CursorFilter

                // Added the ability to assign for AppStyling.
                // 
                = this.btnOK.CursorFilter
                = this.btnCancel.CursorFilter
                = this.gbBackground.CursorFilter

                = this.qatCustomizationControl1.CursorFilter
                = this.ribbonCustomizationControl1.CursorFilter

                = cursorFilter;
        }

        #endregion // SpecifyUserUIFilter

        #endregion // Public Methods

        #region Public Properties

        #region AllowQATCustomization

        /// <summary>
        /// Starts at true to match the DefaultValue attribute; the setter keeps the QAT tab's
        /// visibility equal to this flag.
        /// </summary>
        private bool allowQATCustomization = true;
        /// <summary>
        /// Determines whether to allow users to customize the QAT. Default is true.
        /// </summary>
        /// <seealso cref="AllowRibbonCustomization"/>
        [LocalizedCategory( "LC_Behavior" )]
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_AllowQATCustomization")]
        [DefaultValue( true )]
        public bool AllowQATCustomization
        {
            get
            {
                return this.allowQATCustomization;
            }
            set
            {
                this.allowQATCustomization = value;

                // The tab is found by key, so this depends on the QAT tab still carrying
                // QAT_TAB_KEY.
                this.TabControl.Tabs[QAT_TAB_KEY].Visible = value;
            }
        }

        #endregion // AllowQATCustomization

        #region AllowRibbonCustomization

        /// <summary>
        /// Starts at true to match the DefaultValue attribute; the setter keeps the Ribbon tab's
        /// visibility equal to this flag.
        /// </summary>
        private bool allowRibbonCustomization = true;
        /// <summary>
        /// Determines whether to allow users to customize/modify the ribbon. Default is true.
        /// </summary>
        /// <seealso cref="AllowQATCustomization"/>
        /// <seealso cref="StockItemModificationOptions"/>
        [LocalizedCategory( "LC_Behavior" )]
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_AllowRibbonCustomization")]
        [DefaultValue( true )]
        public bool AllowRibbonCustomization
        {
            get
            {
                return this.allowRibbonCustomization;
            }
            set
            {
                this.allowRibbonCustomization = value;

                // The tab is found by key, so this depends on the Ribbon tab still carrying
                // RIBBON_TAB_KEY.
                this.TabControl.Tabs[RIBBON_TAB_KEY].Visible = value;
            }
        }

        #endregion // AllowRibbonCustomization

        #region FormStyleSettings

        /// <summary>
        /// Returns the FormStyleSettings object of the UltraFormManager object
        /// that is used to draw the form area.
        /// </summary>
        /// <seealso cref="Infragistics.Win.UltraWinForm.UltraFormManager.FormStyleSettings"/>
        /// <seealso cref="Infragistics.Win.UltraWinForm.FormStyleSettings"/>
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_FormStyleSettings")]
        [LocalizedCategory("LC_Appearance")]
        public Infragistics.Win.UltraWinForm.FormStyleSettings FormStyleSettings
        {
            get
            {
                // Returned directly from the form manager, so changes made through it apply to how
                // the form area is drawn.
                return this.formManager.FormStyleSettings;
            }
        }

        #endregion // FormStyleSettings

        #region ShowApplicationMenuCommands

        /// <summary>
        /// The getter returns this cached value and does not read it back from the child controls.
        /// </summary>
        private bool showApplicationMenuCommands = true;
        /// <summary>
        /// Specifies whether to show available application menu commands in the list of 
        /// available commands. Default is true.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_ShowApplicationMenuCommands")]
        [DefaultValue( true )]
        public bool ShowApplicationMenuCommands         
        {
            get
            {
                return this.showApplicationMenuCommands;
            }
            set
            {
                this.showApplicationMenuCommands = value;

                // Both controls get the same value so the Ribbon and QAT command lists stay
                // consistent.
                this.ribbonCustomizationControl1.ShowApplicationMenuCommands = value;

                this.qatCustomizationControl1.ShowApplicationMenuCommands = value;
            }
        }

        #endregion // ShowApplicationMenuCommands       

        #region StockItemModificationOptions

        /// <summary>
        /// Specifies restrictions on how the stock tools are modifile.
        /// </summary>
        [LocalizedCategory( "LC_Behavior" )]
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_StockItemModificationOptions")]
        [DefaultValue( true )]
        public StockItemModificationOption StockItemModificationOptions
        {
            // The backing field has no initializer, so it holds the enum's zero value until the
            // setter runs, and the child controls only get a value through this setter.
            get
            {
                return this.stockItemModificationOptions;
            }
            set
            {
                this.stockItemModificationOptions = value;

                this.ribbonCustomizationControl1.StockItemModificationOptions = value;

                this.qatCustomizationControl1.StockItemModificationOptions = value;
            }
        }

        #endregion // StockItemModificationOptions

        #region TabControl

        /// <summary>
        /// Returns the <see cref="UltraTabControl"/> used for Ribbon and QAT members.
        /// </summary>
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_TabControl")]
        [LocalizedCategory("LC_Appearance")]
        public UltraTabControl TabControl
        {
            get
            {
                return this.tabControl;
            }
        }

        #endregion // TabControl

        #region ToolbarsManager

        /// <summary>
        /// Returns the ultra toolbars manager that was used by this ribbon customization dialog.
        /// </summary>
        [LocalizedDescription("LD_RibbonCustomizationDialog_P_ToolbarsManager")]
        [LocalizedCategory("LC_Appearance")]
        public UltraToolbarsManager ToolbarsManager
        {
            get
            {
                return this.toolbarsManager;
            }
        }

        #endregion // ToolbarsManager

        #endregion // Public Properties

        #region Private Properties

        #region SerializationFormat

        // Added the ability to control the serializaiton format.
        // 
        private SerializationFormat defaultSerializationFormat = SerializationFormat.Binary;

        #endregion // SerializationFormat

        #endregion // Private Properties

        #region Private/Internal Methods

        #region Initialize

        /// <summary>
        /// Assumes tab 0 is the ribbon page and tab 1 the QAT page, matching the order the designer
        /// adds them in.
        /// </summary>
        private void Initialize( )
        {
            ( (KeyedSubObjectBase)this.TabControl.Tabs[0] ).Key = RIBBON_TAB_KEY;
            ( (KeyedSubObjectBase)this.TabControl.Tabs[1] ).Key = QAT_TAB_KEY;

            // Added the ability to control the serializaiton format.
            // 
            this.ribbonCustomizationControl1.DefaultSerializationFormat = this.defaultSerializationFormat;
            // Both controls get the same format that was passed to the constructor.
            this.qatCustomizationControl1.DefaultSerializationFormat    = this.defaultSerializationFormat;

            // Set the RibbonCustomizationProvider on the customization controls.
            // 
            this.ribbonCustomizationControl1.RibbonCustomizationProvider = this.provider;
            // The same provider instance is shared by both controls and may be null.
            this.qatCustomizationControl1.RibbonCustomizationProvider    = this.provider;

            // Reads the field set in the constructor, so calling this from the parameterless
            // constructor would pass null.
            this.ribbonCustomizationControl1.ToolbarsManager = this.ToolbarsManager;
            this.qatCustomizationControl1.ToolbarsManager = this.ToolbarsManager;

            // Runs last because it looks tabs up by the keys assigned above.
            this.InitializeStrings( );
        }

        #endregion // Initialize

        #region InitializeStrings

        /// <summary>
        /// Replaces the English captions set by the designer with resource strings.
        /// </summary>
        private void InitializeStrings( )
        {
            this.Text = SR.GetString( "RibbonCustomizationDialog_Title" );
            this.btnOK.Text = SR.GetString( "Button_OK" );
            this.btnCancel.Text = SR.GetString( "Button_Cancel" );
            
            // Tab captions are looked up by key, so the keys must be in place before this runs.
            this.TabControl.Tabs[RIBBON_TAB_KEY].Text = SR.GetString( "RibbonCustomizationDialog_TabRibbon_Text" );
            this.TabControl.Tabs[QAT_TAB_KEY].Text    = SR.GetString( "RibbonCustomizationDialog_TabQAT_Text" );
        }

        #endregion // InitializeStrings

        #endregion // Private/Internal Methods
    }

    // This has been added to enforce that rows cannot be
    // selected in the TreeView.
    #region RibbonCustomizationViewCreationFilter

    internal class RibbonCustomizationViewCreationFilter : IUIElementCreationFilter, IUIElementDrawFilter
    {
        /// <summary>
        /// Optional user filters; each built-in method does its own work first and then forwards
        /// the call to them.
        /// </summary>
        private IUIElementCreationFilter userCreationFilter;
        private IUIElementDrawFilter userDrawFilter;

        #region Constructors
        public RibbonCustomizationViewCreationFilter()
        {
        }
        #endregion Constructors
        #region Properties
        public IUIElementCreationFilter UserCreationFilter
		{
			get { return userCreationFilter; }
			set { userCreationFilter = value; }
		}
		public IUIElementDrawFilter UserDrawFilter
		{
			get { return userDrawFilter; }
			set { userDrawFilter = value; }
		}
        #endregion Properties

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements( UIElement parent )
        {
            if ( this.userCreationFilter != null )
                this.userCreationFilter.AfterCreateChildElements( parent );
        }

        /// <summary>
        /// Clears the children of every tree node element. For ribbon item nodes it adds one custom
        /// element filling the node's whole rect and returns true so the default children are not
        /// built; for other nodes it returns false and default creation fills them again.
        /// </summary>
        public bool BeforeCreateChildElements( UIElement parent )
        {
            bool ret = false;

            TreeNodeUIElement nodeUIElement = parent as TreeNodeUIElement;
            if ( nodeUIElement != null )
            {
                nodeUIElement.ChildElements.Clear();

                RibbonItemTreeNodeBase cmdTreeNode = nodeUIElement.Node as RibbonItemTreeNodeBase;
                if ( cmdTreeNode != null )
                {
                    RibbonCustomizerTreeNodeUIElement el = new RibbonCustomizerTreeNodeUIElement( parent, cmdTreeNode );
                    el.Rect = parent.Rect;
                    parent.ChildElements.Add( el );
                    ret = true;
                }
            }

            if ( userCreationFilter != null )
                ret = userCreationFilter.BeforeCreateChildElements( parent ) || ret;

            return ret;
        }

        #endregion

        #region IUIElementDrawFilter Members

        /// <summary>
        /// Acts only in the BeforeDrawFocus phase. Tree node elements return true, skipping the
        /// default focus rectangle, whenever the tree has any selected nodes; check editor elements
        /// draw the focus rectangle around the check indicator alone.
        /// </summary>
        public bool DrawElement( DrawPhase drawPhase, ref UIElementDrawParams drawParams )
        {
            bool ret = false;

            if ( drawPhase == DrawPhase.BeforeDrawFocus )
            {
                if ( drawParams.Element is TreeNodeUIElement )
                {
                    TreeNodeUIElement tree = drawParams.Element as TreeNodeUIElement;
                    // For example, one selected node gives Count 1, so the result is true and no
                    // focus rectangle is drawn.
                    ret = tree.Node.Control.SelectedNodes.Count != 0;
                }
                else if ( drawParams.Element is EmbeddableCheckUIElement )
                {
                    CheckIndicatorUIElement el = drawParams.Element.GetDescendant(
                        typeof( CheckIndicatorUIElement ) ) as CheckIndicatorUIElement;

                    // If no check indicator is found, nothing is drawn and the default focus
                    // drawing still happens.
                    if ( el != null )
                    {
                        drawParams.DrawFocusRectangle( el.Rect );
                        ret = true;
                    }
                }
            }

            // The user draw filter is called only for phases it asks for on this element, and its
            // call comes first in the OR so it always runs.
            if ( userDrawFilter != null )
                if ( ( userDrawFilter.GetPhasesToFilter( ref drawParams ) & drawPhase ) != 0 )
                    ret = userDrawFilter.DrawElement( drawPhase, ref drawParams ) || ret;

            return ret;
        }

        /// <summary>
        /// Asks for BeforeDrawFocus on tree node and check editor elements and adds any phases the
        /// user filter wants; zero means no phase is filtered.
        /// </summary>
        public DrawPhase GetPhasesToFilter( ref UIElementDrawParams drawParams )
        {
            DrawPhase drawPhase = 0;
            if ( drawParams.Element is TreeNodeUIElement )
                drawPhase |= DrawPhase.BeforeDrawFocus;

            if ( drawParams.Element is EmbeddableCheckUIElement )
                drawPhase |= DrawPhase.BeforeDrawFocus;

            if ( userDrawFilter != null )
                drawPhase |= userDrawFilter.GetPhasesToFilter( ref drawParams );

            return drawPhase;
        }

        #endregion
    }

    #endregion //RibbonCustomizationViewCreationFilter
}
