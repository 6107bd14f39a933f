namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    #region Infragistics Source Cleanup (Region)@

#pragma warning restore 0436

    using System.Drawing;
    using System.ComponentModel;
    using Infragistics.Shared;

    #endregion // Infragistics Source Cleanup (Region)

	#region FilterUIProviderButtonSettings
/// <summary>
/// Used with operands that use a set of buttons, usually OK and Cancel, to store related settings.
/// </summary>
/// <remarks>
/// <para class="body"><see cref="FilterUIProviderButtonSettings"/> is used by the operands that use a set of buttons to store settings related to those buttons.
/// The <see cref="FilterUIProviderButtonSettings"/> provides a collection of appearances that can be applied to the different states of those buttons and the <see cref="ShowOkCancel"/>, which
/// determines whether or not the OK and Cancel buttons will be shown in this set.</para> 
/// </remarks>
/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
/// <seealso cref="FilterUIProviderButtonSettings.ShowOkCancel"/>
[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FilterUIProviderButtonSettings : Infragistics.Shared.SubObjectBase
    {
		#region Private Members

		/// <summary>
		/// Each holder stays null until its appearance property is first read or written, so a
		/// settings object that is never customised allocates no appearance state.
		/// </summary>
		private AppearanceHolder cancelAppearanceHolder;
		private AppearanceHolder cancelHotTrackAppearanceHolder;
		private AppearanceHolder cancelPressedAppearanceHolder;
		private AppearanceHolder okAppearanceHolder;
		private AppearanceHolder okHotTrackAppearanceHolder;
		private AppearanceHolder okPressedAppearanceHolder;
                
        /// <summary>
        /// Starts true so the OK and Cancel buttons show by default. ShouldSerializeShowOkCancel
        /// and ResetShowOkCancel both assume this default, so all three must change together.
        /// </summary>
        private bool showOkCancel = true;
		
		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="FilterUIProviderButtonSettings"/> class.
		/// </summary>
		protected internal FilterUIProviderButtonSettings( )
		{
		}

		#endregion // Constructor

		#region Public Properties

			#region CancelAppearance

		/// <summary>
		/// Gets or sets the properties of the normal cancel button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the normal Cancel button.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
		[LocalizedDescription("FilterUIProviderButtonSettings_P_CancelAppearance")]
		public AppearanceBase CancelAppearance
		{
			// Reading the property creates the holder on demand, so callers never get null back.
			// Use HasCancelAppearance to test for a set appearance without allocating a holder.
			get
			{
				if (this.cancelAppearanceHolder == null)
				{
					this.cancelAppearanceHolder = new AppearanceHolder();
					// The handler is attached only where the holder is created, so each holder is
					// subscribed once. Changes made inside the appearance reach
					// OnSubObjectPropChanged through it.
					this.cancelAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.cancelAppearanceHolder.Appearance;
			}
			set
			{
				// The notification is skipped only when the holder already has an appearance and
				// the same reference is assigned again. Assigning to a holder with no appearance
				// always notifies.
				if (this.cancelAppearanceHolder == null || !this.cancelAppearanceHolder.HasAppearance || value != this.cancelAppearanceHolder.Appearance)
				{
					// The setter can run before any read, so it repeats the getter's lazy creation
					// and subscription.
					if (this.cancelAppearanceHolder == null)
					{
						this.cancelAppearanceHolder = new AppearanceHolder();
						this.cancelAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.cancelAppearanceHolder.Appearance = value;
					// Raised after the holder is updated, so listeners read the new appearance.
					this.NotifyPropChange(PropertyIds.CancelAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="CancelAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="CancelAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/>
		[Browsable(false)]
		public bool HasCancelAppearance
		{
			get
			{
				// Tests the field directly rather than the property getter, so the check never
				// allocates a holder.
				return this.cancelAppearanceHolder != null && this.cancelAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="CancelAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelAppearance"/>
		protected internal bool ShouldSerializeCancelAppearance()
		{
			// Both must hold: an appearance has been set, and its holder reports something worth
			// writing. HasCancelAppearance comes first and so also guards the field against null.
			return this.HasCancelAppearance && this.cancelAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the CancelAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelAppearance"/>
		public void ResetCancelAppearance()
		{
			// Does nothing and raises no notification when no appearance was set, so repeated
			// calls are quiet.
			if( this.HasCancelAppearance )
			{
				this.cancelAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.CancelAppearance );
			}
		}

			#endregion // CancelAppearance

		    #region CancelHotTrackAppearance

		/// <summary>
		/// Gets or sets the properties of the cancel hot tracked button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the Cancel button when being hot tracked.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
		[LocalizedDescription("FilterUIProviderButtonSettings_P_CancelHotTrackAppearance")]
		public AppearanceBase CancelHotTrackAppearance
		{
			// Same lazy pattern as CancelAppearance: the holder is created and subscribed on the
			// first read.
			get
			{
				if ( this.cancelHotTrackAppearanceHolder == null )
				{
					this.cancelHotTrackAppearanceHolder = new AppearanceHolder( );							
					this.cancelHotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.cancelHotTrackAppearanceHolder.Appearance;
			}
			set
			{
				// Assigning the same reference to a holder that already has an appearance is
				// ignored, with no notification.
				if ( null == this.cancelHotTrackAppearanceHolder 
					|| !this.cancelHotTrackAppearanceHolder.HasAppearance
					|| value != this.cancelHotTrackAppearanceHolder.Appearance )
				{
					// Creation here covers a write that comes before any read.
					if ( null == this.cancelHotTrackAppearanceHolder )
					{
						this.cancelHotTrackAppearanceHolder = new AppearanceHolder( );							
						this.cancelHotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
					}

					this.cancelHotTrackAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.CancelHotTrackAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="CancelHotTrackAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="CancelHotTrackAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/>
		[Browsable(false)]
		public bool HasCancelHotTrackAppearance
		{
			get
			{
				// The null check comes first, so the test never creates the holder as a side
				// effect.
				return null != this.cancelHotTrackAppearanceHolder && this.cancelHotTrackAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="CancelHotTrackAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelHotTrackAppearance"/>
		protected internal bool ShouldSerializeCancelHotTrackAppearance()
		{
			// The short-circuit keeps the holder call from running while the field is still null.
			return this.HasCancelHotTrackAppearance && this.cancelHotTrackAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the CancelHotTrackAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelHotTrackAppearance"/>
		public void ResetCancelHotTrackAppearance()
		{
			// A no-op without a set appearance, so no change is reported.
			if ( this.HasCancelHotTrackAppearance )
			{
				this.cancelHotTrackAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.CancelHotTrackAppearance );
			}
		}

            #endregion // CancelHotTrackAppearance

			#region CancelPressedAppearance

		/// <summary>
		/// Gets or sets the properties of the cancel pressed button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the Cancel button when being pressed.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelPressedAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
		[LocalizedDescription("FilterUIProviderButtonSettings_P_CancelPressedAppearance")]
		public AppearanceBase CancelPressedAppearance
		{
			// Created on first read; HasCancelPressedAppearance is the side-effect-free way to ask
			// whether one exists.
			get
			{
				if (this.cancelPressedAppearanceHolder == null)
				{
					this.cancelPressedAppearanceHolder = new AppearanceHolder();
					this.cancelPressedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.cancelPressedAppearanceHolder.Appearance;
			}
			set
			{
				// Only a same-reference write to a holder that already has an appearance is
				// skipped.
				if (this.cancelPressedAppearanceHolder == null || !this.cancelPressedAppearanceHolder.HasAppearance || value != this.cancelPressedAppearanceHolder.Appearance)
				{
					if (this.cancelPressedAppearanceHolder == null)
					{
						// Subscribing at creation attaches one handler per holder, whichever
						// accessor runs first.
						this.cancelPressedAppearanceHolder = new AppearanceHolder();
						this.cancelPressedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.cancelPressedAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.CancelPressedAppearance);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="CancelPressedAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="CancelPressedAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/>
		[Browsable(false)]
		public bool HasCancelPressedAppearance
		{
			get
			{
				return (this.cancelPressedAppearanceHolder != null && this.cancelPressedAppearanceHolder.HasAppearance);
			}
		}

		/// <summary>
		/// Determines if the <see cref="CancelPressedAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelPressedAppearance"/>
		protected internal bool ShouldSerializeCancelPressedAppearance()
		{
			// HasCancelPressedAppearance guards against a null holder before ShouldSerialize is
			// called on it.
			return this.HasCancelPressedAppearance && this.cancelPressedAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the CancelPressedAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasCancelPressedAppearance"/>
		public void ResetCancelPressedAppearance()
		{
			// No notification is raised unless an appearance had been set.
			if( HasCancelPressedAppearance )
			{
				this.cancelPressedAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.CancelPressedAppearance );
			}
		}

			#endregion // CancelPressedAppearance

			#region OkAppearance

		/// <summary>
		/// Gets or sets the properties of the normal Ok button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the normal OK button.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/> 
		[LocalizedDescription("FilterUIProviderButtonSettings_P_OkAppearance")]
		public AppearanceBase OkAppearance
		{
			get
			{
				// The OK appearances follow the same lazy pattern as the Cancel ones. Reading
				// creates and subscribes the holder.
				if (this.okAppearanceHolder == null)
				{
					this.okAppearanceHolder = new AppearanceHolder();
					this.okAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.okAppearanceHolder.Appearance;
			}
			set
			{
				// A repeated assignment of the current appearance raises no notification once the
				// holder has one.
				if (this.okAppearanceHolder == null || !this.okAppearanceHolder.HasAppearance || value != this.okAppearanceHolder.Appearance)
				{
					if (this.okAppearanceHolder == null)
					{
						this.okAppearanceHolder = new AppearanceHolder();
						// Without this subscription, edits inside the OK appearance would not
						// raise an OkAppearance change.
						this.okAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.okAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.OkAppearance);
				}
            }
		}

		/// <summary>
		/// Returns true if the <see cref="OkAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="OkAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/>
		[Browsable(false)]
		public bool HasOkAppearance
		{
			get
			{
				return this.okAppearanceHolder != null && this.okAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="OkAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkAppearance"/>
		protected internal bool ShouldSerializeOkAppearance()
		{
			// Requires a set appearance whose holder also reports something to write.
			return this.HasOkAppearance && this.okAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the OkAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkAppearance"/>
		public void ResetOkAppearance()
		{
			// Quiet when nothing was set.
			if( HasOkAppearance )
			{
				this.okAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.OkAppearance );
			}
		}

			#endregion // OkAppearance

            #region OkHotTrackAppearance

		/// <summary>
		/// Gets or sets the properties of the hot tracked ok button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the Ok button when being hot tracked.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkHotTrackAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/> 
		[LocalizedDescription("FilterUIProviderButtonSettings_P_OkHotTrackAppearance")]
		public AppearanceBase OkHotTrackAppearance
		{
			get
			{
				// Created and subscribed on first read, like the other appearance holders.
				if ( this.okHotTrackAppearanceHolder == null )
				{
					this.okHotTrackAppearanceHolder = new AppearanceHolder( );							
					this.okHotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.okHotTrackAppearanceHolder.Appearance;
			}
			set
			{
				// Same-reference writes to a holder that already has an appearance are ignored.
				if ( null == this.okHotTrackAppearanceHolder 
					|| !this.okHotTrackAppearanceHolder.HasAppearance
					|| value != this.okHotTrackAppearanceHolder.Appearance )
				{
					if ( null == this.okHotTrackAppearanceHolder )
					{
						this.okHotTrackAppearanceHolder = new AppearanceHolder( );							
						this.okHotTrackAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
					}

					this.okHotTrackAppearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.OkHotTrackAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="OkHotTrackAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="OkHotTrackAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/>
		[Browsable(false)]
		public bool HasOkHotTrackAppearance
		{
			get
			{
				return null != this.okHotTrackAppearanceHolder && this.okHotTrackAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Determines if the <see cref="OkHotTrackAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkHotTrackAppearance"/>
		protected internal bool ShouldSerializeOkHotTrackAppearance()
		{
			// Short-circuit order matters: the holder may be null when HasOkHotTrackAppearance is
			// false.
			return this.HasOkHotTrackAppearance && this.okHotTrackAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the OkHotTrackAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkHotTrackAppearance"/>
		public void ResetOkHotTrackAppearance()
		{
			if ( this.HasOkHotTrackAppearance )
			{
				this.okHotTrackAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.OkHotTrackAppearance );
			}
		}

			#endregion // OkHotTrackAppearance

			#region OkPressedAppearance

		/// <summary>
		/// Gets or sets the properties of the Ok pressed button.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property can be used to customize the appearance of the Ok button when being pressed.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkPressedAppearance"/>
		/// <seealso cref="FilterUIProviderButtonSettings.OkAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.OkHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelHotTrackAppearance"/> 
		/// <seealso cref="FilterUIProviderButtonSettings.CancelPressedAppearance"/> 
		[LocalizedDescription("FilterUIProviderButtonSettings_P_OkPressedAppearance")]
        public AppearanceBase OkPressedAppearance
		{
			get
			{
				// Created and subscribed on first read, so the getter never returns null.
				if (this.okPressedAppearanceHolder == null)
				{
					this.okPressedAppearanceHolder = new AppearanceHolder();
					this.okPressedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.okPressedAppearanceHolder.Appearance;
			}
			set
			{
				// Only a repeated same-reference write to a holder with an appearance is skipped.
				if (this.okPressedAppearanceHolder == null || !this.okPressedAppearanceHolder.HasAppearance || value != this.okPressedAppearanceHolder.Appearance)
				{
					if (this.okPressedAppearanceHolder == null)
					{
						this.okPressedAppearanceHolder = new AppearanceHolder();
						this.okPressedAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.okPressedAppearanceHolder.Appearance = value;
					this.NotifyPropChange(PropertyIds.OkPressedAppearance);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="OkPressedAppearance"/> has been set.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method can be used at design-time to determine if the <see cref="OkPressedAppearance"/> has been set to create a derived AppearanceData class instance.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.OkPressedAppearance"/>
		[Browsable(false)]
		public bool HasOkPressedAppearance
		{
			get
			{
				return (this.okPressedAppearanceHolder != null && this.okPressedAppearanceHolder.HasAppearance);
			}
		}

		/// <summary>
		/// Determines if the <see cref="OkPressedAppearance"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is used by the designers to determine whether or not to serialize this object.</para>
		/// </remarks>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkPressedAppearance"/>
		protected internal bool ShouldSerializeOkPressedAppearance()
		{
			// The Has check guards the field against null before the holder is asked.
			return this.HasOkPressedAppearance && this.okPressedAppearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the OkPressedAppearance to its default value.
		/// </summary>
		/// <seealso cref="FilterUIProviderButtonSettings.HasOkPressedAppearance"/>
		public void ResetOkPressedAppearance()
		{
			if( HasOkPressedAppearance )
			{
				this.okPressedAppearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.OkPressedAppearance );
			}
		}

		#endregion // OkPressedAppearance

		#region ShowOkCancel

		/// <summary>
		/// Gets or sets a flag that determines if the OK and Cancel buttons are visible.
		/// </summary>
		/// <remarks>
		/// <para class="body">By default, the OK and Cancel buttons are shown.</para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderButtonSettings_P_ShowOkCancel")]
		public bool ShowOkCancel
		{
			get
			{
				return this.showOkCancel;
			}
			set
			{
				// Assigning the current value returns early, so a no-op write raises no change
				// notification.
				if (this.showOkCancel == value)
					return;

				this.showOkCancel = value;

				NotifyPropChange(PropertyIds.ShowOkCancel);
			}
		}

		/// <summary>
		/// Determines if the ShowOkCancel should be serialized.
		/// </summary>
		protected bool ShouldSerializeShowOkCancel()
		{
			// The default is true.
			return !this.showOkCancel;
		}

		/// <summary>
		/// Reset this property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowOkCancel()
		{
			// Goes through the property rather than the field, so a notification fires, but only
			// when the value was false.
			this.ShowOkCancel = true;
		}

		#endregion //ShowOkCancel

        #endregion // Public Properties

		#region Methods

		#region ShouldSerialize

		/// <summary>
		/// Determines if any of the properties need to be serialized.
		/// </summary>
		protected internal virtual bool ShouldSerialize()
		{
			// Must list every serializable property, including Tag from the base class. A property
			// left out here is not written when every other property is at its default. The chain
			// stops at the first true.
			return 
				this.ShouldSerializeCancelAppearance()
				|| this.ShouldSerializeCancelHotTrackAppearance()
				|| this.ShouldSerializeCancelPressedAppearance()
				|| this.ShouldSerializeOkAppearance()
				|| this.ShouldSerializeOkHotTrackAppearance()
				|| this.ShouldSerializeOkPressedAppearance()
				|| this.ShouldSerializeShowOkCancel()
				|| this.ShouldSerializeTag();
		}

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Each call notifies only when its property actually changes, so one Reset raises
			// between zero and seven notifications.
			this.ResetCancelAppearance();
			this.ResetCancelHotTrackAppearance();
			this.ResetCancelPressedAppearance();
			this.ResetOkAppearance();
			this.ResetOkHotTrackAppearance();
			this.ResetOkPressedAppearance();
			this.ResetShowOkCancel();
		}

		#endregion // Reset

		#region OnDispose

		/// <summary>
		/// Called when the object gets disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Only holders with a set appearance are reset and dropped. The checks use the Has
			// properties, so disposal never allocates a holder.
			if (this.HasCancelAppearance)
			{
				this.cancelAppearanceHolder.Reset();
				this.cancelAppearanceHolder = null;
			}

			if (this.HasCancelHotTrackAppearance)
			{
				this.cancelHotTrackAppearanceHolder.Reset();
				this.cancelHotTrackAppearanceHolder = null;
			}

			if (this.HasCancelPressedAppearance)
			{
				this.cancelPressedAppearanceHolder.Reset();
				this.cancelPressedAppearanceHolder = null;
			}

			if (this.HasOkAppearance)
			{
				this.okAppearanceHolder.Reset();
				this.okAppearanceHolder = null;
			}

			if (this.HasOkHotTrackAppearance)
			{
				this.okHotTrackAppearanceHolder.Reset();
				this.okHotTrackAppearanceHolder = null;
			}

			if (this.HasOkPressedAppearance)
			{
				this.okPressedAppearanceHolder.Reset();
				this.okPressedAppearanceHolder = null;
			}

			// Called last, so the base class disposes after this object's holders are cleared.
			base.OnDispose();
		}
		
		#endregion // OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called after a property on a subobject has changed.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// The change source is compared by reference with each holder's RootAppearance to find
			// which button appearance changed. The else-if chain raises at most one property
			// notification.
			if (this.HasCancelAppearance && this.cancelAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.CancelAppearance);
			}
			else if (this.HasCancelHotTrackAppearance && this.cancelHotTrackAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.CancelHotTrackAppearance);
			}
			else if (this.HasCancelPressedAppearance && this.cancelPressedAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.CancelPressedAppearance);
			}
			else if (this.HasOkAppearance && this.okAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.OkAppearance);
			}
			else if (this.HasOkHotTrackAppearance && this.okHotTrackAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.OkHotTrackAppearance);
			}
			else if (this.HasOkPressedAppearance && this.okPressedAppearanceHolder.RootAppearance == propChange.Source)
			{
				this.NotifyPropChange(PropertyIds.OkPressedAppearance);
			}

			// Always called, whether or not a holder matched, so the base class still sees every
			// change.
			base.OnSubObjectPropChanged(propChange);
		}

		#endregion // OnSubObjectPropChanged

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

		#endregion // Methods
    }
    #endregion // FilterUIProviderButtonSettings
}
