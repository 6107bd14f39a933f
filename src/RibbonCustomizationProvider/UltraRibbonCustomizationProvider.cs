using System;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Runtime = System.Runtime.Serialization;
using Security = System.Security.Permissions;
using Infragistics.Win.AppStyling;
using System.Data;
using System.ComponentModel;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	using Utils = Infragistics.Shared.Serialization.Utils;

	#region UltraRibbonCustomizationProvider Class

	/// <summary>
	/// The customization provider which handles the customization of the specified <see cref="UltraToolbarsManager"/>, and displays the Ribbon customization dialog.
	/// </summary>
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[UltraLicense("UltraRibbonCustomizationProvider")]
	[ToolboxItem(true)]
	[System.Drawing.ToolboxBitmapAttribute(typeof(SupportDialogsAssemblyStyleInfo), "ToolboxBitmaps.CLR2.UltraRibbonCustomizationProvider.png")]
	[Serializable()]
	[Designer("Infragistics.Win.SupportDialogs.Design.UltraRibbonCustomizationProviderDesigner, Fensarix.Win.v17.2.Design, Version=17.2.20172.2115, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner))]
	[LocalizedDescription("LD_UltraRibbonCustomizationProvider")]
	public class UltraRibbonCustomizationProvider : UltraComponentControlManagerBase, Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider, Runtime.ISerializable, IUltraLicensedComponent
	{
		#region private vars

		private UltraLicense license;

		/// <summary>
		/// True is the default assumed by ShouldSerializeAllowRibbonCustomization and
		/// ResetAllowRibbonCustomization, so this initializer must stay in step with them.
		/// </summary>
		private bool allowRibbonCustomization = true;

		/// <summary>
		/// True is the default assumed by ShouldSerializeAllowQATCustomization and
		/// ResetAllowQATCustomization.
		/// </summary>
		private bool allowQATCustomization = true;

		/// <summary>
		/// This field has no initializer, so it starts at the enum's zero value. The serialize and
		/// reset methods treat None as the default.
		/// </summary>
		private StockItemModificationOption stockItemModificationOptions;

		/// <summary>
		/// Binary is the default assumed by ShouldSerializeDefaultSerializationFormat and
		/// ResetDefaultSerializationFormat.
		/// </summary>
		private SerializationFormat defaultSerializationFormat = SerializationFormat.Binary;

        /// <summary>
        /// True is the default assumed by ShouldSerializeShowApplicationMenuCommands and
        /// ResetShowApplicationMenuCommands.
        /// </summary>
        private bool showApplicationMenuCommands = true;

        #endregion // private vars

        #region Constructor

		/// <summary>
		/// Creates a new instance of the UltraRibbonCustomizationProvider class.
		/// </summary>
		public UltraRibbonCustomizationProvider()
		{
			// Only FileNotFoundException is swallowed, leaving license null. Any other exception
			// from Validate reaches the caller, and a returned license that is not an UltraLicense
			// also leaves license null.
			try
			{
				this.license = LicenseManager.Validate(typeof(UltraRibbonCustomizationProvider), this) as UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{

			}
		}

		/// <summary>
		/// Creates a new instance of the UltraRibbonCustomizationProvider class.
		/// </summary>
		/// <param name="container">The container component.</param>
		public UltraRibbonCustomizationProvider(System.ComponentModel.IContainer container)
			: this()
		{
			// Required for Win.Forms Designer support
			if (container != null)
				container.Add(this);
		}

		/// <summary>
		/// Creates a new instance of the UltraRibbonCustomizationProvider class.
		/// </summary>
		/// <param name="info">Serializtion Info</param>
		/// <param name="context">Streaming Context</param>
		protected UltraRibbonCustomizationProvider(Runtime.SerializationInfo info, Runtime.StreamingContext context)
		{
			// Go through all the entries in the passed in SerializationInfo object.
			// 
			foreach (Runtime.SerializationEntry entry in info)
			{
				// Entries with unrecognized names are ignored. A property absent from the stream
				// keeps its field initializer, which runs in this constructor too. This
				// constructor does not chain to this(), so no license validation happens on this
				// path and license stays null.
				switch (entry.Name)
				{
					case "AllowRibbonCustomization":
						this.allowRibbonCustomization = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowRibbonCustomization);
						break;

					case "AllowQATCustomization":
						this.allowQATCustomization = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowQATCustomization);
						break;

					case "StockItemModificationOptions":
						this.stockItemModificationOptions = (StockItemModificationOption)Utils.DeserializeProperty(entry, typeof(StockItemModificationOption), this.stockItemModificationOptions);
						break;

					case "DefaultSerializationFormat":
						this.defaultSerializationFormat = (SerializationFormat)Utils.DeserializeProperty(entry, typeof(SerializationFormat), this.defaultSerializationFormat);
						break;

					case "ShowApplicationMenuCommands":
						this.showApplicationMenuCommands = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showApplicationMenuCommands);
						break;
				}
			}
		}
		#endregion // Constructor

		#region Base Class Overrides

        #region CreateComponentRole

        /// <summary>
        /// Creates the component role.
        /// </summary>
        protected override ComponentRole CreateComponentRole()
        {
            return new RibbonCustomizationComponentRole(this);
        }

        #endregion // CreateComponentRole


        #region ChangeControlsEnabledState

        /// <summary>
        /// Overridden; does nothing.
        /// </summary>
        protected override void ChangeControlsEnabledState()
        {
        }

		#endregion // ChangeControlsEnabledState

		#region ChangeControlsVisibleState

        /// <summary>
        /// Overridden; does nothing.
        /// </summary>
        protected override void ChangeControlsVisibleState()
        {
        }

        #endregion // ChangeControlsVisibleState

		#region Cursor

		/// <summary>
		/// Not supported. Throws a <see cref="NotSupportedException"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new System.Windows.Forms.Cursor Cursor
		{
			get { return base.Cursor; }
			set
			{
				throw new NotSupportedException(SR.GetString("LE_PropertyNotSupported"));
			}
		}
		#endregion // Cursor

        #region DirtyChildElements

        /// <summary>
        /// Overridden; does nothing.
        /// </summary>
        protected override void DirtyChildElements( )
        {
            // Nothing to do here.
        }

        #endregion // DirtyChildElements

		#region InvalidateControls

		/// <summary>
		/// Does nothing.
		/// </summary>
		protected override void InvalidateControls()
		{
		}
		#endregion // InvalidateControls

		#region TextRenderingMode
		/// <summary>
		/// Specifies the TextRenderingMode for controls in the collection
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note: </b> This property is not supported by the <see cref="UltraComponentControlManagerBase"/> class. If set, it will throw an <b>NotSupportedException</b></p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new TextRenderingMode TextRenderingMode
		{
			get { return base.TextRenderingMode; }
			set
			{
				throw new NotSupportedException(SR.GetString("LE_PropertyNotSupported"));
			}
		}
		#endregion // TextRenderingMode

		#region UseFlatMode
		/// <summary>
		/// Indicates whether this component should use flat-style rendering.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note: </b> This property is not supported by the <see cref="UltraComponentControlManagerBase"/> class. If set, it will throw an <b>NotSupportedException</b></p>
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new DefaultableBoolean UseFlatMode
		{
			get { return base.UseFlatMode; }
			set
			{
				throw new NotSupportedException(SR.GetString("LE_PropertyNotSupported"));
			}
		}
		#endregion // UseFlatMode

		#region UseOsThemes
		/// <summary>
		/// UseOsThemes
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>Note: </b> This property is not supported by the <see cref="UltraComponentControlManagerBase"/> class. If set, it will throw an <b>NotSupportedException</b></p>
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new DefaultableBoolean UseOsThemes
		{
			get { return base.UseOsThemes; }
			set
			{
				throw new NotSupportedException(SR.GetString("LE_PropertyNotSupported"));
			}
		}
		#endregion // UseOsThemes

		#endregion // Base Class Overrides

		#region Properties

        #region About

		/// <summary>
		/// Displays the About dialog at design time.
		/// </summary>
		[DesignOnly(true)]
		[LocalizedDescription("UltraRibbonCustomizationProvider_P_About")]
		[LocalizedCategory("LC_Design")]
		[ParenthesizePropertyName(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			// The getter always returns null. The property exists only so the design-time About
			// editor has something to attach to.
			get { return null; }
		}

		#endregion // About

        #region AllowQATCustomization

		/// <summary>
		/// Gets or sets a value indicating whether the Quick Access Toolbar (QAT) can be customized.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_P_AllowQATCustomization")]
		public bool AllowQATCustomization
		{
			get
			{
				return this.allowQATCustomization;
			}
			set
			{
				// The property change notification fires only when the value actually changes.
				if (this.allowQATCustomization != value)
				{
					this.allowQATCustomization = value;
					this.NotifyPropChange(PropertyIds.AllowQATCustomization);
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized.
		/// </summary>
		protected bool ShouldSerializeAllowQATCustomization()
		{
			// The default is true, so only a false value is persisted.
			return !this.allowQATCustomization;
		}

		/// <summary>
		/// Resets the AllowQATCustomization back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowQATCustomization()
		{
			// Resetting goes through the property setter so the change notification still fires.
			this.AllowQATCustomization = true;
		}

		#endregion // AllowQATCustomization

        #region AllowRibbonCustomization

		/// <summary>
		/// Gets or sets a value indicating whether the Ribbon can be customized.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_P_AllowRibbonCustomization")]
		public bool AllowRibbonCustomization
		{
			get
			{
				return this.allowRibbonCustomization;
			}
			set
			{
				if (this.allowRibbonCustomization != value)
				{
					this.allowRibbonCustomization = value;
					this.NotifyPropChange(PropertyIds.AllowRibbonCustomization);
				}
			}
		}

		/// <summary>
		/// Returns true if AllowRibbonCustomization should be serialized.
		/// </summary>
		protected bool ShouldSerializeAllowRibbonCustomization()
		{
			// The default is true, so only a false value is persisted.
			return !this.allowRibbonCustomization;
		}

		/// <summary>
		/// Resets AllowRibbonCustomization back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowRibbonCustomization()
		{
			this.AllowRibbonCustomization = true;
		}

		#endregion // AllowRibbonCustomization

        #region DefaultSerializationFormat

		/// <summary>
		/// Gets or sets the default serialization format which is to be used for serialization of Ribbon structure in ToolbarSettings object and vice-versa, i.e. inflating of the ribbon structure.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_P_DefaultSerializationFormat")]
		public SerializationFormat DefaultSerializationFormat
		{
			get
			{
				return this.defaultSerializationFormat;
			}
			set
			{
				if (this.defaultSerializationFormat != value)
				{
					// An undefined numeric value is rejected before it is stored, so the field
					// only ever holds a defined SerializationFormat.
					if (!Enum.IsDefined(typeof(SerializationFormat), value))
						throw new InvalidEnumArgumentException("DefaultSerializationFormat", (int)value, typeof(SerializationFormat));

					this.defaultSerializationFormat = value;
					this.NotifyPropChange(PropertyIds.DefaultSerializationFormat);
				}
			}
		}

		/// <summary>
		/// Returns true if DefaultSerializationFormat should be serialized. 
		/// </summary>
		protected bool ShouldSerializeDefaultSerializationFormat()
		{
			// Only a non-Binary format is persisted.
			return this.defaultSerializationFormat != SerializationFormat.Binary;
		}

		/// <summary>
		/// Resets DefaultSerializationFormat back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDefaultSerializationFormat()
		{
			this.DefaultSerializationFormat = SerializationFormat.Binary;
		}

		#endregion // DefaultSerializationFormat

        #region ShowApplicationMenuCommands

		/// <summary>
		/// Gets or sets a value indicating whether to show application menu commands.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_P_ShowApplicationMenuCommands")]
		public bool ShowApplicationMenuCommands
		{
			get
			{
				return this.showApplicationMenuCommands;
			}
			set
			{
				if (this.showApplicationMenuCommands != value)
				{
					this.showApplicationMenuCommands = value;
					this.NotifyPropChange(PropertyIds.ShowApplicationMenuCommands);
				}
			}
		}

		/// <summary>
		/// Returns true if ShowApplicationMenuCommands should be serialized.
		/// </summary>
		protected bool ShouldSerializeShowApplicationMenuCommands()
		{
			// The default is true, so only a false value is persisted.
			return !this.showApplicationMenuCommands;
		}

		/// <summary>
		/// Resets ShowApplicationMenuCommands back to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowApplicationMenuCommands()
		{
			this.ShowApplicationMenuCommands = true;
		}

		#endregion // ShowApplicationMenuCommands

        #region StockItemModificationOptions

		/// <summary>
		/// Gets or sets the stock item modification options.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_P_StockItemModificationOptions")]
		[Editor(typeof(FlagsEnumUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public StockItemModificationOption StockItemModificationOptions
		{
			get
			{
				return this.stockItemModificationOptions;
			}
			set
			{
				// There is no IsDefined check here. The type is edited as flags, so combined
				// values are accepted as they are.
				if (this.stockItemModificationOptions != value)
				{
					this.stockItemModificationOptions = value;
					this.NotifyPropChange(PropertyIds.StockItemModificationOptions);
				}
			}
		}

		/// <summary>
		/// Returns true if StockItemModificationOptions should be serialized.
		/// </summary>
		protected bool ShouldSerializeStockItemModificationOptions()
		{
			// Only a value other than None is persisted.
			return this.stockItemModificationOptions != StockItemModificationOption.None;
		}

		/// <summary>
		/// Resets StockItemModificationOptions back to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetStockItemModificationOptions()
		{
			this.StockItemModificationOptions = StockItemModificationOption.None;
		}

		#endregion // StockItemModificationOptions

		#endregion // Properties

		#region Methods

		#region GetObjectData

		/// <summary>
		/// Called when the user serializes the object.
		/// </summary>
		/// <param name="info">The serialization info that you need to serialize new property values into.</param>
		/// <param name="context">The streaming context.</param>
		[Security.SecurityPermission(Security.SecurityAction.LinkDemand, Flags = Security.SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData(Runtime.SerializationInfo info, Runtime.StreamingContext context)
		{
        }

		#endregion // GetObjectData

		#region OnAfterCustomizationDialogClosed

		/// <summary>
		/// Raises the AfterCustomizationDialogClosed event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnAfterCustomizationDialogClosed(AfterCustomizationDialogClosedEventArgs e)
		{
			if (this.AfterCustomizationDialogClosed != null)
				this.AfterCustomizationDialogClosed(this, e);
		}
		#endregion // OnAfterCustomizationDialogClosed

		#region OnBeforeCustomizationDialogDisplayed

		/// <summary>
		/// Raises the BeforeCustomizationDialogDisplayed event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnBeforeCustomizationDialogDisplayed(BeforeCustomizationDialogDisplayedEventArgs e)
		{
            if (this.BeforeCustomizationDialogDisplayed != null)
                this.BeforeCustomizationDialogDisplayed(this, e);
        }
		#endregion // OnBeforeCustomizationDialogDisplayed

		#endregion // Methods

		#region Events

		/// <summary>
		/// The event that gets fired before the customization dialog display is initiated. This is useful to setup filters, etc... that need to be  applied before the dialog is displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_E_BeforeCustomizationDialogDisplayed")]
		public event BeforeCustomizationDialogDisplayedEventHandler BeforeCustomizationDialogDisplayed;

		/// <summary>
		/// The event that gets fired on after customization dialog is closed.
		/// </summary>
		[LocalizedDescription("LD_UltraRibbonCustomizationProvider_E_AfterCustomizationDialogClosed")]
		public event AfterCustomizationDialogClosedEventHandler AfterCustomizationDialogClosed;

		#endregion // Events

		#region IUltraLicensedComponent Interface members

        /// <summary>
        /// Gets the license associated with the type.
        /// </summary>
        UltraLicense IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }

        #endregion // IUltraLicensedComponent Interface members

        #region IRibbonCustomizationProvider Interface members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider.AllowQATCustomizationResolved
        {
            get
            {
				// All three conditions must hold, so disabling or hiding the component turns off
				// QAT customization whatever the flag says.
				return this.allowQATCustomization && this.Enabled && this.Visible;
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        bool Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider.AllowRibbonCustomizationResolved
        {
            get
            {
				// All three conditions must hold, so disabling or hiding the component turns off
				// Ribbon customization whatever the flag says.
				return this.allowRibbonCustomization && this.Enabled && this.Visible;
            }
        }

        DialogResult Infragistics.Win.UltraWinToolbars.IRibbonCustomizationProvider.ShowCustomizationDialog(UltraToolbarsManager manager, RibbonCustomizationType customizationType)
        {
            DialogResult dialogResult = DialogResult.None;

			// The using block disposes the dialog on every path, including the early return on
			// cancel.
			using (RibbonCustomizationDialog dialog = new RibbonCustomizationDialog(manager, this, this.defaultSerializationFormat))
			{
				// Any other customization type leaves the tab control's current selection
				// unchanged.
				switch (customizationType)
				{
					case RibbonCustomizationType.Ribbon:
						{
							// The key must match a tab key in the dialog's tab control; the QAT
							// case relies on its own key the same way.
							dialog.TabControl.SelectedTab = dialog.TabControl.Tabs["Ribbon"];
						}
						break;
					case RibbonCustomizationType.QAT:
						{
							dialog.TabControl.SelectedTab = dialog.TabControl.Tabs["QAT"];
						}
						break;
				}
				
                // All settings are pushed into the dialog before
                // BeforeCustomizationDialogDisplayed fires, so handlers see the configured dialog
                // and can still change it.
                dialog.StockItemModificationOptions = this.stockItemModificationOptions;
				dialog.ShowApplicationMenuCommands = this.ShowApplicationMenuCommands;
				dialog.SetAppStyling(this.StyleLibraryName, this.StyleSetName, this.UseAppStyling);
				dialog.SpecifyUserUIFilter(this.CreationFilter, this.DrawFilter, this.CursorFilter);

				// Fire the BeforeCustomizationDialogDisplayed event.
				// 
				BeforeCustomizationDialogDisplayedEventArgs dialogDisplayedArgs = new BeforeCustomizationDialogDisplayedEventArgs(customizationType, dialog);
				this.OnBeforeCustomizationDialogDisplayed(dialogDisplayedArgs);

				// If this operation is canceled, exit gracefully and return a dialog result of Cancel.
				// 
				if (dialogDisplayedArgs.Cancel)
					return DialogResult.Cancel;

				dialogResult = dialog.ShowDialog();

				// Fire the AfterCustomizationDialogClosed event.
				// 
				AfterCustomizationDialogClosedEventArgs eventArgs = new AfterCustomizationDialogClosedEventArgs(dialogResult);
				// A handler may replace DialogResult in the event args, and the replaced value is
				// what the caller receives.
				this.OnAfterCustomizationDialogClosed(eventArgs);

				// Capture the dialog result from the event args.
				//
				dialogResult = eventArgs.DialogResult;
			}
                      
            return dialogResult;
        }

        #endregion IRibbonCustomizationProvider Interface members

        #region ISerializable Interface members

		/// <summary>
		/// This method is called when a stream gets serialized from this object. (defined in ISerializable).
		/// </summary>
		/// <param name="info">The serialization info that you need to serialize new property values into.</param>
		/// <param name="context">The streaming context.</param>
		[Security.SecurityPermission(Security.SecurityAction.LinkDemand, Flags = Security.SecurityPermissionFlag.SerializationFormatter)]
        void Runtime.ISerializable.GetObjectData(Runtime.SerializationInfo info, Runtime.StreamingContext context)
        {
			// Only non-default values are written. On load, each missing entry falls back to its
			// field initializer, so these entry names must match the cases in the deserialization
			// constructor.
			if (this.ShouldSerializeAllowQATCustomization())
				Utils.SerializeProperty(info, "AllowQATCustomization", this.allowQATCustomization);

			if (this.ShouldSerializeAllowRibbonCustomization())
				Utils.SerializeProperty(info, "AllowRibbonCustomization", this.allowRibbonCustomization);

			if (this.ShouldSerializeDefaultSerializationFormat())
				Utils.SerializeProperty(info, "DefaultSerializationFormat", this.defaultSerializationFormat);

			if (this.ShouldSerializeShowApplicationMenuCommands())
				Utils.SerializeProperty(info, "ShowApplicationMenuCommands", this.showApplicationMenuCommands);
			
			if (this.ShouldSerializeStockItemModificationOptions())
				Utils.SerializeProperty(info, "StockItemModificationOptions", this.stockItemModificationOptions);
			
			// The protected virtual GetObjectData is empty here. It runs after the built-in
			// entries so derived classes can add their own.
			this.GetObjectData(info, context);
        }

        #endregion ISerializable Interface members

        #region RibbonCustomizationComponentRole Class

		/// <summary>
		/// Custom ComponentRole derived class for a <see cref="UltraRibbonCustomizationProvider"/>
		/// </summary>
        internal class RibbonCustomizationComponentRole : ComponentRole
        {
			internal const string RIBBONCUSTOMIZATION_ROLE_NAME = "UltraRibbonCustomizationProvider";

		        /// <summary>                                                                  
		        /// Defines object used to synchronize threads.                                
		        /// </summary>                                                                  
		        /// <remarks>                                                                   
		        /// This object is used to synchronize the calling of event handlers for events
		        /// raised from a secondary thread. The event handlers will be synchronized to 
		        /// execute on the thread that this instance was created on.                   
		        /// </remarks>                                                                  
	            private System.ComponentModel.ISynchronizeInvoke synchronizingObject = DrawUtility.SynchronizingObject;

            /// <summary>
            /// Constructor
            /// </summary>
			/// <param name="provider">The UltraRibbonCustomizationProvider instance</param>
			internal RibbonCustomizationComponentRole(UltraRibbonCustomizationProvider provider)
                : base(provider, RIBBONCUSTOMIZATION_ROLE_NAME)
            {
				// The same cache size is used by the other constructor; keep both in step.
				this.PropertiesCacheCount = 7;
            }

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="component">The General customization control instance</param>
			internal RibbonCustomizationComponentRole(CustomizationControlBase component)
				: base(component, RIBBONCUSTOMIZATION_ROLE_NAME)
			{
				this.PropertiesCacheCount = 7;
			}

            /// <summary>
            /// Builds and returns a string array containing the entire set of additional roles that have "default" values.
            /// </summary>
            /// <returns>A string array containing the entire set of additional roles that have "default" values.</returns>
            protected override string[] GetRoleNames()
            {
              return  StyleUtils.GetSortedRoleNamesForCaching();
            }

            /// <summary>
            /// Called when this component's <see cref="ComponentRole.ObjectStyleID"/> value changes.
            /// </summary>
            protected override void OnStyleChanged()
            {
                // Cached property values are cleared first so the image refresh reads values
                // resolved for the new style.
                this.ClearCachedPropertyValues();
                // When the role was created for the provider rather than a customization control,
                // the cast yields null and no images are refreshed.
                if (this.CustomizationControl != null)
                    this.CustomizationControl.RefreshControlImages();
            }

            /// <summary>
            /// Gets an <see cref="ISynchronizeInvoke"/> object that can be used to marshal events and calls.
            /// </summary>
            protected override System.ComponentModel.ISynchronizeInvoke SynchronizingObject
            {
                get { return this.synchronizingObject; }
            }

            /// <summary>
            /// Returns the associated <see cref="CustomizationControlBase"/>.
            /// </summary>
            internal CustomizationControlBase CustomizationControl
            {
                // Returns null when the role's component is not a CustomizationControlBase, for
                // example the provider.
                get { return this.Component as CustomizationControlBase; }
            }

			/// <summary>
			/// Returns the associated <see cref="UltraRibbonCustomizationProvider"/>.
			/// </summary>
			internal UltraRibbonCustomizationProvider RibbonCustomizationProvider
			{
				// Returns null when the role's component is not an
				// UltraRibbonCustomizationProvider, for example a customization control.
				get { return this.Component as UltraRibbonCustomizationProvider; }
			}
        }

		#endregion // RibbonCustomizationComponentRole Class
	}

    #endregion UltraRibbonCustomizationProvider Class
}
