namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    #region Infragistics Source Cleanup (Region)@

#pragma warning restore 0436

    using System.Drawing;
    using System.Security.Permissions;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using Infragistics.Shared;

    #endregion // Infragistics Source Cleanup (Region)

	#region FilterUIProviderMenuSettings
/// <summary>
/// FilterUIProviderMenuSettings class.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FilterUIProviderMenuSettings : Infragistics.Shared.SubObjectBase
    {
		#region Private Members

		/// <summary>
		/// Starts false to match DefaultRightAlignedMenus. ShouldSerializeRightAlignedMenus depends
		/// on that default being false.
		/// </summary>
		private bool rightAlignedMenus;

		/// <summary>
		/// Each appearance holder stays null until its property is first read or written.
		/// </summary>
		private AppearanceHolder appearanceHolder;

		private AppearanceHolder checkedAppearanceHolder;
		private AppearanceHolder hotTrackAppearanceHolder;

		private AppearanceHolder toolAppearanceHolder;

		/// <summary>
		/// Null means no image list. ShouldSerializeImageList writes the list only when it is
		/// non-null.
		/// </summary>
		private System.Windows.Forms.ImageList imageList = null;
		/// <summary>
		/// The 16 by 16 default is repeated in ShouldSerializeImageSize and ResetImageSize, so all
		/// three must change together.
		/// </summary>
		private System.Drawing.Size imageSize = new Size( 16, 16 );
		
		private AppearanceHolder iconAreaAppearanceHolder;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Used by ResetRightAlignedMenus. The field's initial value must agree with it.
        /// </summary>
        internal const bool DefaultRightAlignedMenus = false;

		/// <summary>
		/// Initializes a new <see cref="FilterUIProviderMenuSettings"/>.
		/// </summary>
		protected internal FilterUIProviderMenuSettings( )
		{
		}
		#endregion // Constructor

        #region ShouldSerialize

        /// <summary>
		/// Determines if any of the properties need to be serialized.
		/// </summary>
		protected internal virtual bool ShouldSerialize()
		{
			// Every serializable property must appear here, including Tag from the base class. A
			// property missing from this list is not written when the rest are default. The chain
			// stops at the first true.
			return 
                this.ShouldSerializeRightAlignedMenus() || 
                this.ShouldSerializeAppearance() || 
                this.ShouldSerializeCheckedAppearance() || 
				this.ShouldSerializeHotTrackAppearance()  ||
				this.ShouldSerializeIconAreaAppearance()  ||
				this.ShouldSerializeToolAppearance()  ||
				this.ShouldSerializeImageList()  ||
				this.ShouldSerializeImageSize()  ||
				this.ShouldSerializeTag();
		}
		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to there defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Each appearance reset notifies only when its appearance had been set, so resetting
			// untouched settings raises no appearance notifications.
			this.ResetRightAlignedMenus();

			this.ResetAppearance();

			this.ResetCheckedAppearance();
			this.ResetHotTrackAppearance();
			this.ResetIconAreaAppearance();

			this.ResetRightAlignedMenus();

			this.ResetToolAppearance();

			this.ResetImageList();

			this.ResetImageSize();

			// Tag from the base class is reset along with this class's own properties.
			this.ResetTag();
		}
		#endregion // Reset

		#region Public Properties

			#region Appearance

		/// <summary>
		/// Gets or sets the appearance of the menu.
		/// </summary>
		/// <remarks>
		/// <para class="body">This properties allows for the customization of the appearance of the menu.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.CheckedAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.HotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.IconAreaAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.ToolAppearance"/>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_Appearance")]
		public AppearanceBase Appearance
		{
			get
			{
                // Created on first read, so the getter never returns null. HasAppearance tests
                // without allocating.
                if (this.appearanceHolder == null)
				{
					this.appearanceHolder = new AppearanceHolder();
					// Subscribing where the holder is created attaches the handler once per holder
					// and routes inner changes to OnSubObjectPropChanged.
					this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.appearanceHolder.Appearance;
			}
			set
			{
				// Assigning the same reference to a holder that already has an appearance is
				// ignored without a notification.
				if (this.appearanceHolder == null || !this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance)
				{
					if (this.appearanceHolder == null)
					{
						// A write may come before any read, so creation and subscription are
						// repeated here.
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.appearanceHolder.Appearance = value;
					// This property reports under PropertyIds.MenuAppearance, and
					// OnSubObjectPropChanged uses the same id.
					this.NotifyPropChange(PropertyIds.MenuAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="FilterUIProviderMenuSettings.Appearance"/> has been allocated.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be useful for determining if the appearance has been set. If no appearance has been set, it is considered to be the default appearance.</para>
		/// </remarks>
		[Browsable(false)]
		public bool HasAppearance
		{
			get
			{
				// Reads the field directly, so the check never creates a holder.
				return this.appearanceHolder != null && this.appearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="FilterUIProviderMenuSettings.Appearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasAppearance"/>
		protected internal bool ShouldSerializeAppearance()
		{
			// HasAppearance comes first and guards the field against null.
			return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Appearance to its default value.
		/// </summary>
		public void ResetAppearance()
		{
			// No notification is raised when nothing was set.
			if( this.HasAppearance )
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.MenuAppearance );
			}
		}

			#endregion

			#region CheckedAppearance

		/// <summary>
		/// Gets or sets the appearance of checked menu items.
		/// </summary>
		/// <remarks>
		/// <para class="body">This properties allows for the customization of the appearance of chekced menu items.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasCheckedAppearance"/>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_CheckedAppearance")]
		public AppearanceBase CheckedAppearance
		{
			get
			{
				// Same lazy creation as Appearance, reported under PropertyIds.CheckedAppearance.
				if (this.checkedAppearanceHolder == null)
				{
					this.checkedAppearanceHolder = new AppearanceHolder();
					this.checkedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.checkedAppearanceHolder.Appearance;
			}
			set
			{
				// Only a same-reference write to a holder with an appearance is skipped.
				if (this.checkedAppearanceHolder == null || !this.checkedAppearanceHolder.HasAppearance || value != this.checkedAppearanceHolder.Appearance)
				{
					if (this.checkedAppearanceHolder == null)
					{
						this.checkedAppearanceHolder = new AppearanceHolder();
						this.checkedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.checkedAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.CheckedAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="FilterUIProviderMenuSettings.CheckedAppearance"/> has been allocated.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be useful for determining if the appearance has been set. If no appearance has been set, it is considered to be the default appearance.</para>
		/// </remarks>
		[Browsable(false)]
		public bool HasCheckedAppearance
		{
			get
			{
				return this.checkedAppearanceHolder != null && this.checkedAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="FilterUIProviderMenuSettings.CheckedAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasCheckedAppearance"/>
		protected internal bool ShouldSerializeCheckedAppearance()
		{
			return this.HasCheckedAppearance && this.checkedAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the CheckedAppearance to its default value.
		/// <seealso cref="FilterUIProviderMenuSettings.HasCheckedAppearance"/>
		/// </summary>
		public void ResetCheckedAppearance()
		{
			if( this.HasCheckedAppearance )
			{
				this.checkedAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.CheckedAppearance );
			}
		}
			#endregion

			#region HotTrackAppearance

		/// <summary>
		/// Gets or sets the appearance of the hot tracked menu item.
		/// </summary>
		/// <remarks>
		/// <para class="body">This properties allows for the customization of the appearance of the hot tracked menu item.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasHotTrackAppearance"/>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_HotTrackAppearance")]
		public AppearanceBase HotTrackAppearance
		{
			get
			{
				// Created and subscribed on first read.
				if (this.hotTrackAppearanceHolder == null)
				{
					this.hotTrackAppearanceHolder = new AppearanceHolder();
					this.hotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.hotTrackAppearanceHolder.Appearance;
			}
			set
			{
				// Repeated same-reference writes raise no notification once an appearance exists.
				if (this.hotTrackAppearanceHolder == null || !this.hotTrackAppearanceHolder.HasAppearance || value != this.hotTrackAppearanceHolder.Appearance)
				{
					if (this.hotTrackAppearanceHolder == null)
					{
						this.hotTrackAppearanceHolder = new AppearanceHolder();
						this.hotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.hotTrackAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.HotTrackAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="FilterUIProviderMenuSettings.HotTrackAppearance"/> has been allocated.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be useful for determining if the appearance has been set. If no appearance has been set, it is considered to be the default appearance.</para>
		/// </remarks>
		[Browsable(false)]
		public bool HasHotTrackAppearance
		{
			get
			{
				return this.hotTrackAppearanceHolder != null && this.hotTrackAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="FilterUIProviderMenuSettings.HotTrackAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasHotTrackAppearance"/>
		protected internal bool ShouldSerializeHotTrackAppearance()
		{
			return this.HasHotTrackAppearance && this.hotTrackAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the HotTrackAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderMenuSettings.HasHotTrackAppearance"/>
		public void ResetHotTrackAppearance()
		{
			if( HasHotTrackAppearance )
			{
				this.hotTrackAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.HotTrackAppearance );
			}
		}
			#endregion

			#region IconAreaAppearance

		/// <summary>
		/// Gets or sets the appearance of the menu's icon area.
		/// </summary>
		/// <remarks>
		/// <para class="body">This properties allows for the customization of the appearance of the menu's icon area.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasIconAreaAppearance"/>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_IconAreaAppearance")]
		public AppearanceBase IconAreaAppearance
		{
			get
			{
				// Created and subscribed on first read. HasIconAreaAppearance checks without
				// allocating.
				if (this.iconAreaAppearanceHolder == null)
				{
					this.iconAreaAppearanceHolder = new AppearanceHolder();
					this.iconAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.iconAreaAppearanceHolder.Appearance;
			}
			set
			{
				if (this.iconAreaAppearanceHolder == null || !this.iconAreaAppearanceHolder.HasAppearance || value != this.iconAreaAppearanceHolder.Appearance)
				{
					if (this.iconAreaAppearanceHolder == null)
					{
						this.iconAreaAppearanceHolder = new AppearanceHolder();
						this.iconAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.iconAreaAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.IconAreaAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="FilterUIProviderMenuSettings.IconAreaAppearance"/> has been allocated.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be useful for determining if the appearance has been set. If no appearance has been set, it is considered to be the default appearance.</para>
		/// </remarks>
		[Browsable(false)]
		public bool HasIconAreaAppearance
		{
			get
			{
				return this.iconAreaAppearanceHolder != null && this.iconAreaAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="FilterUIProviderMenuSettings.IconAreaAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasIconAreaAppearance"/>
		protected internal bool ShouldSerializeIconAreaAppearance()
		{
			return this.HasIconAreaAppearance && this.iconAreaAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the IconAreaAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderMenuSettings.HasIconAreaAppearance"/>
		public void ResetIconAreaAppearance()
		{
			if( HasIconAreaAppearance )
			{
				this.iconAreaAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.IconAreaAppearance );
			}
		}

			#endregion // IconAreaAppearance

			#region ImageList

		/// <summary>
		/// The image list containing the icons that are used on the menu.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("FilterUIProviderMenuSettings_P_ImageList")]
		public System.Windows.Forms.ImageList ImageList
		{
			get
			{
				return this.imageList;
			}
			set
			{
				// Compared by reference, so assigning the same image list again does nothing.
				if ( this.imageList == value )
					return;

				this.imageList = value;

                this.NotifyPropChange( PropertyIds.ImageList );
			}
		}


		/// <summary>
		/// Returns true if <see cref="ImageList"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is used by the designers to determine whether or not to serialize this object.</p>
		/// </remarks>
		protected internal bool ShouldSerializeImageList()
		{
			// Null is the default, so any assigned image list is serialized.
			return null != this.imageList;
		}

		/// <summary>
		/// Resets the ImageList to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImageList()
		{
			// Goes through the property, so a notification is raised only when a list had been
			// set.
			this.ImageList = null;
		}

            #endregion // ImageList

			#region ImageSize

		/// <summary>
		/// Gets or sets the size of the images retrieved from the <see cref="FilterUIProviderMenuSettings.ImageList"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies the size of the images which are retrieved from the <see cref="FilterUIProviderMenuSettings.ImageList"/>.  
		/// Since the images are in a collection, they all must be the same size.</p>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_ImageSize")]
		public System.Drawing.Size ImageSize
		{
			get
			{
				return this.imageSize;
			}
			set
			{
				// Size compares by value, so an equal size raises no notification.
				if ( this.imageSize == value )
					return;

				this.imageSize = value;

				this.NotifyPropChange( PropertyIds.ImageSize );
			}
		}

		/// <summary>
		/// Returns true if the <see cref="ImageSize"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is used by the designers to determine whether or not to serialize this object.</p>
		/// </remarks>
		protected internal bool ShouldSerializeImageSize()
		{
			// Must match the field initializer's default of 16 by 16.
			return this.imageSize != new Size(16,16);
		}

		/// <summary>
		/// Resets the ImageSize to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImageSize()
		{
			// Same default as the field initializer and ShouldSerializeImageSize.
			this.ImageSize = new Size( 16, 16 );
		}

			#endregion // ImageSize

			#region RightAlignedMenus

		/// <summary>
		/// Gets or sets whether the menus displayed by the dropdown operand manager
		/// are aligned to the left or right of the root menu.
		/// </summary>
		/// <remarks>
		/// <para class="body">If the root dropdown menu is aligned with the right edge of the dropdown button to which it is attached, setting this property will determine if the child menus are aligned to the left or right of the root menu.</para>
		/// <para class="body">By default, the child menu's left edge will be aligned to the root menu's right edge.  If this property is set to true, these menus will be aligned to the left of the root menu.</para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_RightAlignedMenus")]
		public bool RightAlignedMenus
		{
			get
			{
				return this.rightAlignedMenus;
			}
			set
			{
				if ( this.rightAlignedMenus == value )
					return;

				this.rightAlignedMenus = value;

				this.NotifyPropChange( PropertyIds.RightAlignedMenus );
			}
		}

		/// <summary>
		/// Returns true if <see cref="RightAlignedMenus"/> should be serialized. 
		/// </summary>
		protected internal bool ShouldSerializeRightAlignedMenus()
		{
			// Valid only while the default is false: a true value differs from the default and so
			// is serialized.
			return this.rightAlignedMenus;
		}

		/// <summary>
		/// Resets the value to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetRightAlignedMenus()
		{
			// Goes through the property, so listeners hear of a change only when the value was
			// true.
			this.RightAlignedMenus = FilterUIProviderMenuSettings.DefaultRightAlignedMenus;
		}

			#endregion // RightAlignedMenus

			#region ToolAppearance

		/// <summary>
		/// Gets or sets the ToolAppearance .
		/// </summary>
		/// <remarks>
		/// <para class="body">This properties allows for the customization of the appearance of the drop down tool.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasToolAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.Appearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.CheckedAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.HotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderMenuSettings.IconAreaAppearance"/>
		[LocalizedDescription("FilterUIProviderMenuSettings_P_ToolAppearance")]
		public AppearanceBase ToolAppearance
		{
			get
			{
				// Created and subscribed on first read, like the other menu appearances.
				if (this.toolAppearanceHolder == null)
				{
					this.toolAppearanceHolder = new AppearanceHolder();
					this.toolAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.toolAppearanceHolder.Appearance;
			}
			set
			{
				if (this.toolAppearanceHolder == null || !this.toolAppearanceHolder.HasAppearance || value != this.toolAppearanceHolder.Appearance)
				{
					if (this.toolAppearanceHolder == null)
					{
						this.toolAppearanceHolder = new AppearanceHolder();
						this.toolAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.toolAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.ToolAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="FilterUIProviderMenuSettings.ToolAppearance"/> has been allocated.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be useful for determining if the appearance has been set. If no appearance has been set, it is considered to be the default appearance.</para>
		/// </remarks>
		[Browsable(false)]
		public bool HasToolAppearance
		{
			get
			{
				return this.toolAppearanceHolder != null && this.toolAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="FilterUIProviderMenuSettings.ToolAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderMenuSettings.HasToolAppearance"/>
		protected internal bool ShouldSerializeToolAppearance()
		{
			return this.HasToolAppearance && this.toolAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ToolAppearance to its default value.
		/// </summary>
		public void ResetToolAppearance()
		{
			if( HasToolAppearance )
			{
				this.toolAppearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.ToolAppearance );
			}
		}

			#endregion // ToolAppearance	

        #endregion // Public Properties

		#region OnDispose
		/// <summary>
		/// Called when an object is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Only holders with a set appearance are reset and released. The Has checks avoid
			// allocating holders during disposal. The image list is left as it is.
			if ( this.HasAppearance )
			{
				this.appearanceHolder.Reset( );
				this.appearanceHolder = null;
			}

			if (this.HasCheckedAppearance)
			{
				this.checkedAppearanceHolder.Reset();
				this.checkedAppearanceHolder = null;
			}

			if (this.HasHotTrackAppearance)
			{
				this.hotTrackAppearanceHolder.Reset();
				this.hotTrackAppearanceHolder = null;
			}

			if (this.HasIconAreaAppearance)
			{
				this.iconAreaAppearanceHolder.Reset();
				this.iconAreaAppearanceHolder = null;
			}

			if (this.HasToolAppearance)
			{
				this.toolAppearanceHolder.Reset();
				this.toolAppearanceHolder = null;
			}

			// Base disposal runs after the holders are released.
			base.OnDispose();
		}
		#endregion // OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub-object property has been changed.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// The change source is compared by reference with each holder's RootAppearance, which
			// maps the change to one property id. At most one notification is raised.
			if (this.HasAppearance && this.appearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.MenuAppearance);
			}
			else if (this.HasCheckedAppearance && this.checkedAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.CheckedAppearance);
			}
			else if (this.HasHotTrackAppearance && this.hotTrackAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.HotTrackAppearance);
			}
			else if (this.HasToolAppearance && this.toolAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.ToolAppearance);
			}
			else if (this.HasIconAreaAppearance && this.iconAreaAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.IconAreaAppearance);
			}

			// Always forwarded to the base class, matched or not.
			base.OnSubObjectPropChanged(propChange);
		}

		#endregion //OnSubObjectPropChanged

		
#region Infragistics Source Cleanup (Region)

		#region ToString

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override string ToString()
		{
            // An empty string means a type converter that shows this object as text displays
            // nothing for it.
            return string.Empty;            

		}

		#endregion // ToString

#endregion Infragistics Source Cleanup (Region)

    }
		#endregion // FilterUIProviderMenuSettings
}
