/*
 * Shared base for the ribbon nodes of the customization tree. It holds the ribbon object a node
 * stands for, the owning customization control and whether the node is on the layout view, and it
 * derives border, appearance and caption text from them. Subclasses supply the node type, the
 * stock and visibility answers, and the actions. This class routes permission through IsAllowed
 * and cycles the keyboard-active action button among the allowed actions. Appearance methods
 * resolve app-style role states first, then fill any properties still requested with per-type
 * defaults.
 */
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// Base class for all Ribbon Item tree nodes.
	/// </summary>
	internal abstract class RibbonItemTreeNodeBase : UltraTreeNode
	{
		#region Private Members

		/// <summary>
		/// The ribbon object behind the node, or null for the main-tabs node. SetContext replaces
		/// it and OnDispose clears it.
		/// </summary>
		private	object							context					= null;
		private CustomizationControlBase		customizationControl	= null;
		private	bool							isOnLayoutView			= false;
		/// <summary>
		/// The action button that keyboard cycling has made active. ResetActiveRibbonActionButton
		/// returns it to None.
		/// </summary>
		private ActiveRibbonActionButton		activeRibbonActionButton;

		/// <summary>
		/// In derived classes, this field will contain the key of the item that this node is associated
		/// with, so that the node can be removed easily from the UltraToolbarsManager.  This will
		/// only be used if the Ribbon is of type MDI MERGE because in MDI MERGE, the MdiRibbon items of
		/// the child MDI doc are copied into the containing Form's UltraToolbarsManager.
		/// </summary>
		protected	string		itemKey;

		#endregion

		#region ResetActiveRibbonActionButton

		internal void ResetActiveRibbonActionButton()
		{
			this.activeRibbonActionButton = ActiveRibbonActionButton.None;
		}
		#endregion // ResetActiveRibbonActionButton

		#region ActiveRibbonActionButton

		internal virtual ActiveRibbonActionButton ActiveRibbonActionButton
		{
			get
			{
				return this.activeRibbonActionButton;
			}
		}
		#endregion // ActiveRibbonActionButton

		#region ActivateNextRibbonActionButton

		/// <summary>
		/// Forward order runs None, Modify, ShowHide, Remove, then back to None, and Backward runs
		/// the reverse. A refused action is skipped by falling into the next if block. Example:
		/// going forward from None with Modify refused and Show allowed ends on ShowHide. With all
		/// three refused, it falls through to the Remove block and lands on None.
		/// </summary>
		internal void ActivateNextRibbonActionButton( Direction direction )
		{
			ActiveRibbonActionButton newButton = this.ActiveRibbonActionButton;
			
			try
			{
				// When cycling the next active action button check what the next
				// action is in the cycle.  If it is valid, set that as the active 
				// action and return.  Otherwise check the next one until we reach
				// the current button or hit the end of the list.
				//
				if ( direction == Direction.Forward )
				{
					if ( newButton == ActiveRibbonActionButton.None )
					{
						newButton = ActiveRibbonActionButton.Modify;
						if ( this.IsRibbonItemActionAllowed(RibbonItemAction.Modify))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.Modify )
					{
						newButton = ActiveRibbonActionButton.ShowHide;
						// Show permission alone gates the ShowHide button; the group and tab nodes
						// map Show and Hide to the same option.
						if (this.IsRibbonItemActionAllowed(RibbonItemAction.Show))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.ShowHide )
					{
						newButton = ActiveRibbonActionButton.Remove;
						if (this.IsRibbonItemActionAllowed(RibbonItemAction.Remove))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.Remove )
					{
						newButton = ActiveRibbonActionButton.None;
						this.activeRibbonActionButton = newButton;
						return;
					}
				}
				else
				{
					if ( newButton == ActiveRibbonActionButton.None )
					{
						newButton = ActiveRibbonActionButton.Remove;
						if ( this.IsRibbonItemActionAllowed(RibbonItemAction.Remove))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.Remove )
					{
						newButton = ActiveRibbonActionButton.ShowHide;
						if (this.IsRibbonItemActionAllowed(RibbonItemAction.Show))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.ShowHide )
					{
						newButton = ActiveRibbonActionButton.Modify;
						if (this.IsRibbonItemActionAllowed(RibbonItemAction.Modify))
						{
							this.activeRibbonActionButton = newButton;
							return;
						}
					}

					if (newButton == ActiveRibbonActionButton.Modify )
					{
						newButton = ActiveRibbonActionButton.None;
						this.activeRibbonActionButton = newButton;
						return;
					}
				}
			}
			finally
			{
				// Runs after every early return as well, so the newly active button is repainted.
				if ( this.UIElement != null )
					this.UIElement.DirtyChildElements();
			}
		}
		#endregion // ActivateNextRibbonActionButton

		#region BorderStyleResolved

		/// <summary>
		/// Priority is: the new-group placeholder has no border; a selected node gets a
		/// focus-dependent border; then any non-Default border from the app-style role; then
		/// InsetSoft for tabs and no border for everything else.
		/// </summary>
		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				// Get border style from role if available.

				RibbonItemTreeNodeType itemType = this.RibbonItemNodeType;

				if ( itemType == RibbonItemTreeNodeType.NewGroupNode )
				{
					return UIElementBorderStyle.None;
				}
				else
				if ( this.Selected )
				{
					// TwoColor marks the selection while the tree control has focus, and InsetSoft
					// marks it when it does not.
					if (this.Control.Focused)
						return UIElementBorderStyle.TwoColor;
					else
						return UIElementBorderStyle.InsetSoft;
				}
				else
				{
					Infragistics.Win.AppStyling.ComponentRole decorationRole = this.CustomizationControl.ComponentRole;

					Infragistics.Win.AppStyling.ResolutionOrderInfo resolutionOrder;

					Infragistics.Win.AppStyling.UIRole	nodeRole	= StyleUtils.GetRole( decorationRole, this.Role,
																									out resolutionOrder );

					// The role's border is used only when app styling takes part in resolution and
					// the role actually sets a value.
					if ( resolutionOrder.UseStyleBefore || resolutionOrder.UseStyleAfter )
					{
						if ( nodeRole.BorderStyle != UIElementBorderStyle.Default )
						{
							return nodeRole.BorderStyle;
						}	
					}


					switch ( itemType )
					{
						case RibbonItemTreeNodeType.RibbonTabNode:
							return UIElementBorderStyle.InsetSoft;
						default:
							return UIElementBorderStyle.None;
					}
				}

			}
		}
		#endregion // BorderStyleResolved

		#region Constructors

		internal RibbonItemTreeNodeBase( object context, CustomizationControlBase customizationControl, bool isOnLayoutView )
		{
			this.context				= context;
			this.customizationControl	= customizationControl;
			this.isOnLayoutView			= isOnLayoutView;
		}
		#endregion

		#region Properties

		#region Internal

		/// <summary>
		/// Fallbacks for nodes without a ribbon item: visible, treated as stock, not hidden by
		/// merge, not read-only and not a merge item.
		/// </summary>
		internal virtual bool IsRibbonItemVisible
		{
			get
			{
				return true;
			}
		}

		internal virtual bool IsStockItem
		{
			get
			{
				return true;
			}
		}

		internal virtual bool IsHiddenDueToMerge
		{
			get { return false; }
		}

		internal virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		internal virtual bool IsMdiMergeItem
		{
			get
			{
				return false;
			}
		}

		#endregion // Internal

		#endregion // Properties

		#region Methods

		#region Internal

		internal abstract bool CanAddItem( RibbonItemTreeNodeType itemType );

		/// <summary>
		/// Read-only nodes refuse every option. Custom items, and any item shown outside the layout
		/// view, allow every option; only stock items on the layout view ask the customization
		/// control.
		/// </summary>
		internal virtual bool IsAllowed( StockItemModificationOption option )
		{
			if ( this.IsReadOnly )
				return false;
				
			// If the node is not a stock item or it is not "on the layout view" then
			// we can return true.
			//
			if ( !this.IsStockItem || this.IsOnLayoutView == false )
				return true;

			return this.CustomizationControl.IsAllowed(option);
		}

		/// <summary>
		/// Base nodes allow no action until a subclass overrides this.
		/// </summary>
		internal virtual bool IsRibbonItemActionAllowed( RibbonItemAction action )
		{
			return false;
		}

		internal virtual void PerformAction( RibbonItemAction action )
		{
		}

		/// <summary>
		/// Resolves role states from most to least specific: PressedSelected, Pressed, Selected,
		/// then Normal. Each role call fills only properties still requested, so the earlier states
		/// win, and ResolveAppearanceDefaults fills whatever is left.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appearance, 
										 ref AppearancePropFlags requestedProps, 
										 Infragistics.Win.AppStyling.UIRole role, 
										 UIElementButtonState state )
		{
			Infragistics.Win.AppStyling.ResolutionOrderInfo	resolutionOrder = 
				Infragistics.Win.AppStyling.ComponentRole.GetResolutionOrderInfo( this.CustomizationControl.ComponentRole );

			bool isSelected		= this.Selected;
			// Pressed comes from the MouseDown bit of the element state; selection comes from the
			// tree node itself.
			bool isPressed		= ( state & UIElementButtonState.MouseDown ) == UIElementButtonState.MouseDown;

			if ( resolutionOrder.UseStyleBefore || ( resolutionOrder.UseStyleAfter && role != null ) )
			{
				if ( isPressed )
				{
					if ( isSelected )
					{
						role.ResolveAppearance( ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.PressedSelected );
					}
				}

				if ( isPressed )
				{
					role.ResolveAppearance( ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Pressed );
				}

				// Resolve from previews only for unprocessed props. 
				if ( isSelected )
				{
					role.ResolveAppearance( ref appearance, ref requestedProps, 
						Infragistics.Win.AppStyling.RoleState.Selected );
				}

				// Resolve from the preview style role.
				//
				role.ResolveAppearance( ref appearance, ref requestedProps, 
					Infragistics.Win.AppStyling.RoleState.Normal );
			}

			// Resolve defaults
			//
			this.ResolveAppearanceDefaults( ref appearance, ref requestedProps, state );
		}

		/// <summary>
		/// Follows the same pattern for the action buttons: the HotTracked, Pressed and Normal role
		/// states, then button-specific defaults.
		/// </summary>
		internal void ResolveButtonAppearance( ref AppearanceData appearance, 
												 ref AppearancePropFlags requestedProps, 
												 Infragistics.Win.AppStyling.UIRole role, 
												 UIElementButtonState state,
												 RibbonItemAction buttonAction )
		{
			// Resolve from the style role.
			//
			Infragistics.Win.AppStyling.ResolutionOrderInfo	resolutionOrder = 
				Infragistics.Win.AppStyling.ComponentRole.GetResolutionOrderInfo( this.CustomizationControl.ComponentRole );

			bool isHotTracking	= ( state & UIElementButtonState.MouseOver ) == UIElementButtonState.MouseOver;
			bool isPressed		= ( state & UIElementButtonState.MouseDown ) == UIElementButtonState.MouseDown;

			if ( resolutionOrder.UseStyleBefore || ( resolutionOrder.UseStyleAfter && role != null ) )
			{
				if ( isHotTracking )
				{
					role.ResolveAppearance( ref appearance, ref requestedProps, 
						Infragistics.Win.AppStyling.RoleState.HotTracked);
				}

				if ( isPressed )
				{
					role.ResolveAppearance( ref appearance, ref requestedProps, 
						Infragistics.Win.AppStyling.RoleState.Pressed );
				}

				// Resolve from the preview style role.
				//
				role.ResolveAppearance( ref appearance, ref requestedProps, 
					Infragistics.Win.AppStyling.RoleState.Normal);
			}

			
			// Resolve defaults 
			//
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && 
				  appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) == false )
			{
				// Runs only when BackColor is requested and still unset. The XOR then clears a bit
				// the test has just proved set, which marks the property as resolved for the
				// caller.
				appearance.BackColor = Color.Transparent;
				requestedProps ^= AppearancePropFlags.BackColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) == false )
			{
				appearance.BackColor2 = Color.Transparent;
				requestedProps ^= AppearancePropFlags.BackColor2;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) == false )
			{
				// NewGroup buttons get gray text, and every other action uses the normal control
				// text color.
				if ( buttonAction == RibbonItemAction.NewGroup )
				{
					appearance.ForeColor = SystemColors.GrayText;
				}
				else
				{
					appearance.ForeColor = SystemColors.ControlText;
				}
					
				requestedProps ^= AppearancePropFlags.ForeColor;
			}
			
			if ( ( requestedProps & AppearancePropFlags.Image ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.Image ) == false )
			{
				// The image is fetched for the ForeColor already resolved, so ForeColor must be
				// settled before this step.
				appearance.Image = this.CustomizationControl.GetButtonImageFromResource( buttonAction, appearance.ForeColor );

				requestedProps ^= AppearancePropFlags.Image;
			}

			// Underline is added only when the role supplied no font data.
			if ( appearance.HasPropertyBeenSet( AppearancePropFlags.FontData ) == false &&
				 ( requestedProps & AppearancePropFlags.FontUnderline ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.FontUnderline ) == false )
			{
				// Now we set the font data itself, not just the IsSet indicator, to be sure that the value we are 
				// setting will not be overridden later in the stack when another root font data access is the first to be made.
				appearance.FontData.Underline = DefaultableBoolean.True;

				requestedProps ^= AppearancePropFlags.FontUnderline;
				
			}

			if ( ( requestedProps & AppearancePropFlags.ThemedElementAlpha ) != 0 && 
				appearance.HasPropertyBeenSet( AppearancePropFlags.ThemedElementAlpha ) == false )
			{
				appearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

				requestedProps ^= AppearancePropFlags.ThemedElementAlpha;
			}
		}

		/// <summary>
		/// Grab handles resolve only the Normal role state; their defaults are transparent
		/// backgrounds and a ControlDark border.
		/// </summary>
		internal void ResolveGrabHandleAppearance( ref AppearanceData appearance, 
												   ref AppearancePropFlags requestedProps, 
												   Infragistics.Win.AppStyling.UIRole role )
		{
			Infragistics.Win.AppStyling.ResolutionOrderInfo	resolutionOrder = 
				Infragistics.Win.AppStyling.ComponentRole.GetResolutionOrderInfo( this.CustomizationControl.ComponentRole );


			if ( resolutionOrder.UseStyleBefore || ( resolutionOrder.UseStyleAfter && role != null ) )
			{
				role.ResolveAppearance( ref appearance, ref requestedProps, 
						Infragistics.Win.AppStyling.RoleState.Normal);
			}
			
			// Resolve defaults 
			//
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && 
				  appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) == false )
			{
				appearance.BackColor = Color.Transparent;
				requestedProps ^= AppearancePropFlags.BackColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BackColor2 ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) == false )
			{
				appearance.BackColor2 = Color.Transparent;
				requestedProps ^= AppearancePropFlags.BackColor2;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && 
				 appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) == false )
			{
				appearance.BorderColor = SystemColors.ControlDark;

				requestedProps ^= AppearancePropFlags.BorderColor;
				
			}
		}

		/// <summary>
		/// Per-type fallbacks. Each applies only when its property is requested and unset, and then
		/// clears its bit.
		/// </summary>
		internal void ResolveAppearanceDefaults( ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps, 
			UIElementButtonState state )
		{
			RibbonItemTreeNodeType itemType = this.RibbonItemNodeType;

			if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
				 !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				switch (itemType)
				{
					case RibbonItemTreeNodeType.ContextualNode:						
						appearance.BackColor = Color.Silver;
						break;
                	case RibbonItemTreeNodeType.RibbonTabNode:
						
						// Tabs show WhiteSmoke at rest and LightGray while hovered or pressed.
						if ( (state & (UIElementButtonState.MouseOver | UIElementButtonState.MouseDown)) != 0 )
							appearance.BackColor = Color.LightGray;
						else
							appearance.BackColor = Color.WhiteSmoke;

						break;
					default:
						appearance.BackColor = Color.White;						
						break;
				}
										
				requestedProps ^= AppearancePropFlags.BackColor;
				}
	
			if ((requestedProps & AppearancePropFlags.BackColor2) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
			{
				// Only tabs get a second color and, below, a GlassBottom20 gradient. For other
				// types the bit is cleared with nothing set.
				switch (itemType)
			{
					case RibbonItemTreeNodeType.RibbonTabNode:
					
						appearance.BackColor2 = Color.WhiteSmoke;
						break;

					case RibbonItemTreeNodeType.ContextualNode:
						break;
				}
										
				requestedProps ^= AppearancePropFlags.BackColor2;
			}	

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0 &&
				!appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
			{
				switch (itemType)
				{
					case RibbonItemTreeNodeType.RibbonTabNode:
						
						appearance.BackGradientStyle = GradientStyle.GlassBottom20;
						break;

					case RibbonItemTreeNodeType.ContextualNode:
						break;
				}
										
				requestedProps ^= AppearancePropFlags.BackGradientStyle;
			}
			
				
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && 
				 !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appearance.BorderColor = SystemColors.ActiveBorder;
										
				requestedProps ^= AppearancePropFlags.BorderColor;
				}

			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && 
				 !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				// Hidden items are grayed, except contextual nodes, which use MenuText.
				if (this.IsRibbonItemVisible)
				{
				   appearance.ForeColor = SystemColors.ControlText;
				}
				else
				{
					switch (itemType)
					{
						case RibbonItemTreeNodeType.ContextualNode:
							appearance.ForeColor = SystemColors.MenuText;
							break;

						default:
							appearance.ForeColor = SystemColors.GrayText;
							break;
					}
					
				}
					
				requestedProps ^= AppearancePropFlags.ForeColor;
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColorDisabled ) != 0 && 
				appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled ) == false )
			{
				appearance.ForeColorDisabled = SystemColors.GrayText;

				requestedProps ^= AppearancePropFlags.ForeColorDisabled;
			}
				
			
			if ( ( requestedProps & AppearancePropFlags.TextTrimming ) != 0 && 
				appearance.HasPropertyBeenSet( AppearancePropFlags.TextTrimming ) == false )
			{
				appearance.TextTrimming = TextTrimming.EllipsisCharacter;

				requestedProps ^= AppearancePropFlags.TextTrimming;
			}
		}
		
		/// <summary>
		/// Only the context changes; itemKey keeps the value the subclass constructor computed.
		/// </summary>
		internal void SetContext( object context )
		{
			this.context = context;
		}

		#endregion // Internal

		#endregion // Methods

		#region RibbonItemTreeNodeType

		internal abstract RibbonItemTreeNodeType RibbonItemNodeType
		{
			get;
		}
		#endregion // RibbonItemTreeNodeType

		#region TextResolved

		/// <summary>
		/// Fills the control's localized format with the node text as {0}, the merge marker as {1}
		/// and the custom marker as {2}. A marker that does not apply is an empty string, so a
		/// stock, unmerged node passes only its text.
		/// </summary>
		internal string TextResolved
		{
			get
			{
				CustomizationControlBase customControl	= this.CustomizationControl;

				string mergeText	= this.IsMdiMergeItem ? customControl.LocalizedMergedText : string.Empty;
				string customText	= !this.IsStockItem ? customControl.LocalizedCustomText : string.Empty;

				return string.Format( this.CustomizationControl.LocalizedNodeTextFormat, this.Text, mergeText, customText );
			}
		}
		#endregion // TextResolved

		#region Context

		internal object Context
		{
			get
			{
				return this.context;
			}
		}
		#endregion // Context

		#region Role
		internal virtual StyleUtils.Role Role
		{
			get { return StyleUtils.Role.RibbonCustomizerTreeNode; }
		}
		#endregion // Role

		#region IsOnLayoutView

		internal bool IsOnLayoutView
		{
			get
			{
				return this.isOnLayoutView;
			}
		}
		#endregion // IsOnLayoutView

		#region CustomizationControl

		internal CustomizationControlBase CustomizationControl
		{
			get
			{
				return this.customizationControl;
			}
		}
		#endregion // CustomizationControl

		#region ItemKey

		internal string ItemKey
		{
			get
			{
				return this.itemKey;
			}
		}
		#endregion // ItemKey

		#region OnDispose
		/// <summary>
		/// Drops the ribbon object reference before base disposal runs.
		/// </summary>
		protected override void OnDispose()
		{
			this.context = null;
			base.OnDispose();
		}
		#endregion // OnDispose
	}
}
