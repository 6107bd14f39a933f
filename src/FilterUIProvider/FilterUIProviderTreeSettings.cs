namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	using System;
	using System.Drawing;
	using System.ComponentModel;

	using Infragistics.Shared;

	/// <summary>
	/// Represents the behavior of a tree control used by a FilterUIProvider for choosing values.
	/// </summary>
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class FilterUIProviderTreeSettings : SubObjectBase
	{
		#region Constructors

		/// <summary>
		/// Instances come only from this assembly or from derived classes; the owning object
		/// supplies the settings.
		/// </summary>
		protected internal FilterUIProviderTreeSettings()
		{
		}

		#endregion

		#region Properties

		#region Appearance

		/// <summary>
		/// Returns or sets the appearance used by the tree when the control is active.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the <see cref="Appearance"/> property to specify how the window within which the tree is displayed will look.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_Appearance")]
		public AppearanceBase Appearance
		{
			// Reading Appearance creates the holder on first access. Code that only needs to test
			// for an appearance should use HasAppearance, which never creates it.
			get
			{
				if (null == this.appearanceHolder)
				{
					this.appearanceHolder = new AppearanceHolder();
					// Subscribing routes property changes made inside the appearance back to this
					// object, where OnSubObjectPropChanged turns them into TreeAppearance
					// notifications.
					this.appearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
				}

				return this.appearanceHolder.Appearance;
			}

			set
			{
				// An assignment is applied when no holder exists yet, or the holder has no
				// appearance, or a different object is assigned. Re-assigning the current
				// appearance raises no notification.
				if (null == this.appearanceHolder || false == this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance)
				{
					if (null == this.appearanceHolder)
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
					}

					this.appearanceHolder.Appearance = value;

					this.NotifyPropChange(PropertyIds.TreeAppearance);
				}
			}
		}

		/// <summary>
		/// Returns true if there is an object in the Appearance property.
		/// </summary>
		/// <seealso cref="Appearance"/>		
		[Browsable(false)]
		public bool HasAppearance
		{
			// Checks the field directly, so calling this never allocates the holder.
			get { return null != this.appearanceHolder && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>
		///  Used by designers to selectively serialize the property
		/// </summary>		
		protected internal bool ShouldSerializeAppearance()
		{
			// HasAppearance is tested first, so the holder is non-null before ShouldSerialize is
			// called on it.
			return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Appearance to its default value
		/// </summary>
		/// <seealso cref="Appearance"/>		
		public void ResetAppearance()
		{
			// Nothing is reset or announced when no appearance was ever set.
			if (this.HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange(PropertyIds.TreeAppearance);
			}
		}
		#endregion Appearance

		#region DateHierarchyLevel

		/// <summary>
		/// Returns or sets the number of date hierarchy levels (months, quarters, years) to display when filter dropdown lists contain date columns.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_DateHierarchyLevel")]
		public DateHierarchyLevel DateHierarchyLevel
		{
			get { return this.dateHierarchyLevel; }
			set
			{
				if (this.dateHierarchyLevel == value)
					return;

				// This runs after the equality check, so re-assigning the current value never
				// throws. An integer cast to the enum that matches no named member is rejected and
				// the field is left unchanged.
				if (false == System.Enum.IsDefined(typeof(DateHierarchyLevel), value))
					throw new System.ComponentModel.InvalidEnumArgumentException(SR.GetString("LE_V2_Exception_101"));

				this.dateHierarchyLevel = value;

				this.NotifyPropChange(PropertyIds.DateHierarchyLevel);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>		
		protected internal bool ShouldSerializeDateHierarchyLevel()
		{
			// Only a non-Default level is written by the designer. ResetDateHierarchyLevel assigns
			// Default, so reset and serialize agree.
			return this.dateHierarchyLevel != DateHierarchyLevel.Default;
		}

		/// <summary>
		/// Resets the DateHierarchyLevel to its default value
		/// </summary>
		/// <seealso cref="DateHierarchyLevel"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDateHierarchyLevel()
		{
			this.DateHierarchyLevel = DateHierarchyLevel.Default;
		}

		#endregion DateHierarchyLevel

		#region DrawsFocusRect

		/// <summary>
		/// Returns or sets whether a focus rectangle is drawn when an item has the focus.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_DrawsFocusRect")]
		public DefaultableBoolean DrawsFocusRect
		{
			get { return this.drawsFocusRect; }
			set
			{
				if (this.drawsFocusRect == value)
					return;

				this.drawsFocusRect = value;

				this.NotifyPropChange(PropertyIds.DrawsFocusRect);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected bool ShouldSerializeDrawsFocusRect()
		{
			// The field's initial value is the enum's zero value. Reset assigns
			// DefaultableBoolean.Default.
			return this.drawsFocusRect != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the DrawsFocusRect to its default value.
		/// </summary>
		/// <seealso cref="DrawsFocusRect"/>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDrawsFocusRect()
		{
			this.DrawsFocusRect = DefaultableBoolean.Default;
		}

		#endregion DrawsFocusRect

		#region ExpansionIndicatorColor

		/// <summary>
		/// Returns or sets the color used to draw the expansion indicator.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property can be used to change the color of the expansion indicator.  
		/// If set to <see cref="Color.Empty"/>, the indicator is drawn using the foreground color of the tree.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorColor")]
		public Color ExpansionIndicatorColor
		{
			get { return this.expansionIndicatorColor; }
			set
			{
				// Color equality also compares how the color was created. A named color and the
				// same ARGB value built with Color.FromArgb are unequal, so switching between them
				// still raises a notification.
				if (this.expansionIndicatorColor == value)
					return;

				this.expansionIndicatorColor = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorColor);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected bool ShouldSerializeExpansionIndicatorColor()
		{
			// Color.Empty means no color has been set. The remarks above describe it as falling
			// back to the tree's foreground color.
			return this.expansionIndicatorColor != Color.Empty;
		}

		/// <summary>
		/// Resets the color in the ExpansionIndicatorColor property to <see cref="Color.Empty"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorColor()
		{
			this.ExpansionIndicatorColor = Color.Empty;
		}

		#endregion ExpansionIndicatorColor

		#region ExpansionIndicatorImageCollapsed

		/// <summary>
		/// Returns or sets the image that is displayed for an expansion indicator that is in the collapsed state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ExpansionIndicatorImageCollapsed property to show an image other than the default for the expansion indicator
		/// that is in the collapsed state.  The ExpansionIndicatorImageCollapsed property specifies the image that is displayed when
		/// the item hosting the indicator is not expanded.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsed")]
		public Image ExpansionIndicatorImageCollapsed
		{
			get { return this.expansionIndicatorImageCollapsed; }
			set
			{
				// Images are compared by reference. Assigning a different Image object with
				// identical pixels still raises a notification.
				if (this.expansionIndicatorImageCollapsed == value)
					return;

				this.expansionIndicatorImageCollapsed = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorImageCollapsed);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected internal bool ShouldSerializeExpansionIndicatorImageCollapsed()
		{
			return null != this.expansionIndicatorImageCollapsed;
		}

		/// <summary>
		/// Resets the image in the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageCollapsed()
		{
			this.ExpansionIndicatorImageCollapsed = null;
		}

		#endregion ExpansionIndicatorImageCollapsed

		#region ExpansionIndicatorImageCollapsedHotTracked

		/// <summary>
		/// Returns or sets the image that is displayed when the mouse is over an expansion indicator and the indicator is in the collapsed state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ExpansionIndicatorImageCollapsedHotTracked property to show an image other than the default when the mouse is over
		/// an expansion indicator that is in the collapsed state.  
		/// </para>
		/// <para class="body">
		/// Hot tracking must be enabled for the tree hosting the expansion indicator.
		/// The ExpansionIndicatorImageCollapsedHotTracked property specifies the image that is displayed when the item hosting the indicator is not
		/// expanded and the mouse is over the expansion indicator.  
		/// Setting this property to null, specifies that the value of
		/// the <see cref="ExpansionIndicatorImageCollapsed"/> property is used when the mouse is over the expansion indicator.
		/// </para>
		/// </remarks>
		/// <seealso cref="ExpansionIndicatorImageCollapsed"/>
		/// <seealso cref="ExpansionIndicatorImageExpanded"/>
		/// <seealso cref="ExpansionIndicatorImageExpandedHotTracked"/>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageCollapsedHotTracked")]
		public Image ExpansionIndicatorImageCollapsedHotTracked
		{
			get { return this.expansionIndicatorImageCollapsedHotTracked; }
			set
			{
				// Null here means the collapsed image is shown on hover as well, per the remarks
				// above.
				if (this.expansionIndicatorImageCollapsedHotTracked == value)
					return;

				this.expansionIndicatorImageCollapsedHotTracked = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorImageCollapsedHotTracked);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected internal bool ShouldSerializeExpansionIndicatorImageCollapsedHotTracked()
		{
			return null != this.expansionIndicatorImageCollapsedHotTracked;
		}

		/// <summary>
		/// Resets the image in the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageCollapsedHotTracked()
		{
			this.ExpansionIndicatorImageCollapsedHotTracked = null;
		}

		#endregion ExpansionIndicatorImageCollapsedHotTracked

		#region ExpansionIndicatorImageExpanded

		/// <summary>
		/// Returns or sets the image that is displayed for an expansion indicator that is in the expanded state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ExpansionIndicatorImageExpanded property to show an image other than the default for the expansion indicator
		/// that is in the expanded state.  The ExpansionIndicatorImageExpanded property specifies the image that is displayed when
		/// the item hosting the indicator is expanded.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpanded")]
		public Image ExpansionIndicatorImageExpanded
		{
			get { return this.expansionIndicatorImageExpanded; }
			set
			{
				if (this.expansionIndicatorImageExpanded == value)
					return;

				this.expansionIndicatorImageExpanded = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorImageExpanded);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected internal bool ShouldSerializeExpansionIndicatorImageExpanded()
		{
			return null != this.expansionIndicatorImageExpanded;
		}

		/// <summary>
		/// Resets the image in the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageExpanded()
		{
			this.ExpansionIndicatorImageExpanded = null;
		}

		#endregion ExpansionIndicatorImageExpanded

		#region ExpansionIndicatorImageExpandedHotTracked

		/// <summary>
		/// Returns or sets the image that is displayed when the mouse is over an expansion indicator and the indicator is in the expanded state.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ExpansionIndicatorImageExpandedHotTracked property to show an image other than the default when the mouse is over
		/// an expansion indicator that is in the expanded state.  
		/// </para>
		/// <para class="body">
		/// Hot tracking must be enabled for the tree hosting the expansion indicator.
		/// The ExpansionIndicatorImageExpandedHotTracked property specifies the image that is displayed when the item hosting the indicator is 
		/// expanded and the mouse is over the expansion indicator.  
		/// Setting this property to null, specifies that the value of
		/// the <see cref="ExpansionIndicatorImageExpanded"/> property is used when the mouse is over the expansion indicator.
		/// </para>
		/// </remarks>
		/// <seealso cref="ExpansionIndicatorImageCollapsed"/>
		/// <seealso cref="ExpansionIndicatorImageCollapsedHotTracked"/>
		/// <seealso cref="ExpansionIndicatorImageExpanded"/>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorImageExpandedHotTracked")]
		public Image ExpansionIndicatorImageExpandedHotTracked
		{
			get { return this.expansionIndicatorImageExpandedHotTracked; }
			set
			{
				// Null here means the expanded image is shown on hover as well, per the remarks
				// above.
				if (this.expansionIndicatorImageExpandedHotTracked == value)
					return;

				this.expansionIndicatorImageExpandedHotTracked = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorImageExpandedHotTracked);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		protected internal bool ShouldSerializeExpansionIndicatorImageExpandedHotTracked()
		{
			return null != this.expansionIndicatorImageExpandedHotTracked;
		}

		/// <summary>
		/// Resets the image in the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorImageExpandedHotTracked()
		{
			this.ExpansionIndicatorImageExpandedHotTracked = null;
		}

		#endregion ExpansionIndicatorImageExpandedHotTracked

		#region ExpansionIndicatorPadding

		/// <summary>
		/// Returns or sets the padding between item indentations and the expansion indicator and within an expansion indicator.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorPadding")]
		public int ExpansionIndicatorPadding
		{
			get { return this.expansionIndicatorPadding; }
			set
			{
				// No range check is made. Any int is stored, including negatives other than the -1
				// default.
				if (this.expansionIndicatorPadding == value)
					return;

				this.expansionIndicatorPadding = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorPadding);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		/// <seealso cref="ExpansionIndicatorPadding"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeExpansionIndicatorPadding()
		{
			// -1 is the unset value; it must match the field initializer and
			// ResetExpansionIndicatorPadding.
			return this.expansionIndicatorPadding != -1;
		}

		/// <summary>
		/// Resets the ExpansionIndicatorPadding to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorPadding()
		{
			this.ExpansionIndicatorPadding = -1;
		}

		#endregion ExpansionIndicatorPadding

		#region ExpansionIndicatorSize

		/// <summary>
		/// Returns or sets a size used to size the expansion indicator.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ExpansionIndicatorSize")]
		public Size ExpansionIndicatorSize
		{
			get { return this.expansionIndicatorSize; }
			set
			{
				// Size compares width and height by value.
				if (this.expansionIndicatorSize == value)
					return;

				this.expansionIndicatorSize = value;

				this.NotifyPropChange(PropertyIds.ExpansionIndicatorSize);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeExpansionIndicatorSize()
		{
			// (-1, -1) marks an unset size. Any other size, including (0, 0), is serialized.
			return this.expansionIndicatorSize != DefaultExpansionIndicatorSize;
		}

		/// <summary>
		/// Resets the ExpansionIndicatorSize to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetExpansionIndicatorSize()
		{
			this.ExpansionIndicatorSize = DefaultExpansionIndicatorSize;
		}

		#endregion ExpansionIndicatorSize

		#region HideExpansionIndicators

		/// <summary>
		/// Returns or sets whether the expansion indicators are always hidden.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_HideExpansionIndicators")]
		public HideExpansionIndicators HideExpansionIndicators
		{
			get { return this.hideExpansionIndicators; }
			set
			{
				if (this.hideExpansionIndicators == value)
					return;

				// This runs after the equality check, as in DateHierarchyLevel. Undefined enum
				// values throw InvalidEnumArgumentException and leave the field unchanged.
				if (false == Enum.IsDefined(typeof(HideExpansionIndicators), value))
					throw new InvalidEnumArgumentException(SR.GetString("LE_V2_Exception_101"));

				this.hideExpansionIndicators = value;

				this.NotifyPropChange(PropertyIds.HideExpansionIndicators);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHideExpansionIndicators()
		{
			return this.hideExpansionIndicators != Infragistics.Win.SupportDialogs.FilterUIProvider.HideExpansionIndicators.Default;
		}

		/// <summary>
		/// Resets the HideExpansionIndicators to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHideExpansionIndicators()
		{
			this.HideExpansionIndicators = Infragistics.Win.SupportDialogs.FilterUIProvider.HideExpansionIndicators.Default;
		}

		#endregion HideExpansionIndicators

		#region HideSelection

		/// <summary>
		/// Returns or sets a value that indicates whether the selection is always hidden in the tree.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_HideSelection")]
		public bool HideSelection
		{
			get { return this.hideSelection; }
			set
			{
				if (this.hideSelection == value)
					return;

				this.hideSelection = value;

				this.NotifyPropChange(PropertyIds.HideSelection);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeHideSelection()
		{
			// The default is true, so only false is serialized. This must match the field
			// initializer and ResetHideSelection.
			return this.hideSelection != true;
		}

		/// <summary>
		/// Resets the HideSelection to its default value.
		/// </summary>
		/// <seealso cref="HideSelection"/>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHideSelection()
		{
			this.HideSelection = true;
		}

		#endregion HideSelection

		#region Indent

		/// <summary>
		/// Returns or sets the number of pixels indentation per nested node.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Set the Indent property to indent child nodes in a tree.  The Indent property specifies the number
		/// pixels that each nested node level is indented.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_Indent")]
		public int Indent
		{
			get { return this.indent; }
			set
			{
				// No range check is made; zero and negative indents are stored as given.
				if (this.indent == value)
					return;

				this.indent = value;

				this.NotifyPropChange(PropertyIds.Indent);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeIndent()
		{
			// DEFAULT_INDENT is 19 pixels per nesting level, the same value used by the field
			// initializer and ResetIndent.
			return this.indent != DEFAULT_INDENT;
		}

		/// <summary>
		/// Resets the Indent to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIndent()
		{
			this.Indent = FilterUIProviderTreeSettings.DEFAULT_INDENT;
		}


		#endregion Indent

		#region NodeConnectorColor

		/// <summary>
		/// Returns or sets the color used to draw the node connector lines.
		/// </summary>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_NodeConnectorColor")]
		public Color NodeConnectorColor
		{
			get { return this.nodeConnectorColor; }
			set
			{
				if (this.nodeConnectorColor == value)
					return;

				this.nodeConnectorColor = value;

				this.NotifyPropChange(PropertyIds.NodeConnectorColor);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeNodeConnectorColor()
		{
			return this.nodeConnectorColor != Color.Empty;
		}

		/// <summary>
		/// Resets the NodeConnectorColor to its default value.
		/// </summary>
		/// <seealso cref="NodeConnectorColor"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNodeConnectorColor()
		{
			this.NodeConnectorColor = Color.Empty;
		}

		#endregion NodeConnectorColor

		#region ShowLines

		/// <summary>
		/// Returns or sets a value that determines whether node connector lines are displayed in the tree.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ShowLines property to include or exclude the node connector lines and expansion indicators between parent
		/// nodes and their child nodes.  Displaying the lines can help the user better visualize node relationships, particularly
		/// when used with Indent.
		/// </para>
		/// </remarks>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ShowLines")]
		public bool ShowLines
		{
			get { return this.showLines; }
			set
			{
				if (this.showLines == value)
					return;

				this.showLines = value;

				this.NotifyPropChange(PropertyIds.ShowLines);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeShowLines()
		{
			// The default is true, so only false is written by the designer. This must match the
			// field initializer and ResetShowLines.
			return this.showLines != true;
		}

		/// <summary>
		/// Resets the ShowLines to its default value
		/// </summary>
		/// <seealso cref="ShowLines"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowLines()
		{
			this.ShowLines = true;
		}

		#endregion ShowLines

		#region ShowRootLines

		/// <summary>
		/// Returns or sets a value that determines whether  node connector lines are displayed between root nodes in the tree.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Use the ShowRootLines property to include or exclude the node connector lines and expansion indicators between root nodes in the tree.
		/// Displaying the lines can help the user better visualize node relationships.  This property only affects lines between nodes that do
		/// not have a parent.
		/// </para>
		/// </remarks>
		/// <seealso cref="ShowLines"/>
		[LocalizedDescription("FilterUIProviderTreeSettings_P_ShowRootLines")]
		public bool ShowRootLines
		{
			get { return this.showRootLines; }
			set
			{
				if (this.showRootLines == value)
					return;

				this.showRootLines = value;

				this.NotifyPropChange(PropertyIds.ShowRootLines);
			}
		}

		/// <summary>
		/// Used by designers to selectively serialize the property.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeShowRootLines()
		{
			// The default is true, so only false is written. This must match the field initializer
			// and ResetShowRootLines.
			return this.showRootLines != true;
		}

		/// <summary>
		/// Resets the ShowRootLines to its default value
		/// </summary>
		/// <seealso cref="ShowRootLines"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowRootLines()
		{
			this.ShowRootLines = true;
		}

		#endregion ShowRootLines

		#endregion Properties

		#region Methods

		#region ShouldSerialize

		/// <summary>
		/// Used by TypeConverters to determine if/how to serialize the property in code.
		/// </summary>
		protected internal virtual bool ShouldSerialize()
		{
			// The result is true when any single property differs from its default; the order of
			// the checks does not change it. A property added to this class must be added here, or
			// it is lost when every listed property is at its default.
			return this.ShouldSerializeDateHierarchyLevel() ||
				this.ShouldSerializeTag() ||
				this.ShouldSerializeAppearance() ||
				this.ShouldSerializeDrawsFocusRect() ||
				this.ShouldSerializeExpansionIndicatorColor() ||
				this.ShouldSerializeExpansionIndicatorImageCollapsed() ||
				this.ShouldSerializeExpansionIndicatorImageCollapsedHotTracked() ||
				this.ShouldSerializeExpansionIndicatorImageExpanded() ||
				this.ShouldSerializeExpansionIndicatorImageExpandedHotTracked() ||
				this.ShouldSerializeExpansionIndicatorPadding() ||
				this.ShouldSerializeExpansionIndicatorSize() ||
				this.ShouldSerializeHideExpansionIndicators() ||
				this.ShouldSerializeHideSelection() ||
				this.ShouldSerializeIndent() ||
				this.ShouldSerializeNodeConnectorColor() ||
				this.ShouldSerializeShowLines() ||
				this.ShouldSerializeShowRootLines();
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties on this object to their default values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Every reset goes through its property setter or raises its own notification, so one
			// change notification is raised for each property that was not already at its default.
			// A property added to the class must also be reset here.
			this.ResetDateHierarchyLevel();
			this.ResetTag();
			this.ResetAppearance();
			this.ResetDrawsFocusRect();
			this.ResetExpansionIndicatorColor();
			this.ResetExpansionIndicatorImageCollapsed();
			this.ResetExpansionIndicatorImageCollapsedHotTracked();
			this.ResetExpansionIndicatorImageExpanded();
			this.ResetExpansionIndicatorImageExpandedHotTracked();
			this.ResetExpansionIndicatorPadding();
			this.ResetExpansionIndicatorSize();
			this.ResetHideExpansionIndicators();
			this.ResetHideSelection();
			this.ResetIndent();
			this.ResetNodeConnectorColor();
			this.ResetShowLines();
			this.ResetShowRootLines();
		}

		#endregion Reset

		/// <inheritdoc/>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// Only changes whose source is this object's own root appearance are republished as
			// TreeAppearance. All other sub-object changes pass to the base class unchanged.
			if (this.HasAppearance && this.appearanceHolder.RootAppearance == propChange.Source)
				this.NotifyPropChange(PropertyIds.TreeAppearance);

			// The base call runs for every change, including the appearance change already
			// announced above.
			base.OnSubObjectPropChanged(propChange);
		}

		#region ToString

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		public override string ToString()
		{
			// The property grid shows this text beside the expandable node, so the row stays blank
			// and the individual settings appear only when the node is expanded.
			return String.Empty;
		}

		#endregion ToString

		#endregion Methods

		#region Private Members

		/// <summary>
		/// Size is a struct, so this default is static readonly rather than const. Both dimensions
		/// at -1 mark the size as not set.
		/// </summary>
		static readonly Size DefaultExpansionIndicatorSize = new Size(-1, -1);

		/// <summary>
		/// -1 is the padding sentinel checked by ShouldSerializeExpansionIndicatorPadding.
		/// </summary>
		private int expansionIndicatorPadding = -1;
		private Size expansionIndicatorSize = FilterUIProviderTreeSettings.DefaultExpansionIndicatorSize;
		/// <summary>
		/// The fields below without initializers start at their type's default: the enum's zero
		/// value, Color.Empty or null. The serialization checks compare against those values.
		/// </summary>
		private DateHierarchyLevel dateHierarchyLevel;
		/// <summary>
		/// Pixel indentation per nesting level, shared by the initializer, ShouldSerializeIndent
		/// and ResetIndent.
		/// </summary>
		private const int DEFAULT_INDENT = 19;
		private int indent = FilterUIProviderTreeSettings.DEFAULT_INDENT;
		/// <summary>
		/// The three bool settings default to true. Their ShouldSerialize and Reset methods assume
		/// this.
		/// </summary>
		private bool showLines = true;
		private bool showRootLines = true;
		private bool hideSelection = true;

		/// <summary>
		/// Null until Appearance is first read or assigned.
		/// </summary>
		private AppearanceHolder appearanceHolder;
		private DefaultableBoolean drawsFocusRect;
		private Color expansionIndicatorColor;
		private Image expansionIndicatorImageCollapsed;
		private Image expansionIndicatorImageCollapsedHotTracked;
		private Image expansionIndicatorImageExpanded;
		private Image expansionIndicatorImageExpandedHotTracked;
		private HideExpansionIndicators hideExpansionIndicators;
		private Color nodeConnectorColor;

		#endregion Private Members
	}
}
