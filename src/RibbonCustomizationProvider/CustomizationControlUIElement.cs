using Infragistics.Win.AppStyling;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// The main element of a <see cref="CustomizationControlBase"/>.
	/// </summary>
	internal class CustomizationControlUIElement : ControlUIElementBase
	{
		#region Member Variables

		private CustomizationControlBase customizationControl;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Creates the main element of <paramref name="customizationControl"/>.
		/// </summary>
		internal CustomizationControlUIElement( CustomizationControlBase customizationControl ) : base( customizationControl )
		{
			this.customizationControl = customizationControl;
		}

		#endregion //Constructor

		#region Base Class Overrides

		/// <summary>
		/// Resolves the appearance from the control's role and its back color.
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Runs before the base call so the control's own values are applied first; the base
			// call resolves only the properties still flagged in requestedProps.
			this.customizationControl.ResolveAppearance( ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// The role of the customization control.
		/// </summary>
		public override UIRole UIRole
		{
			// The role is looked up for this element's owning control.
			get { return StyleUtils.GetRole( this.customizationControl, StyleUtils.Role.CustomizationControlBase ); }
		}

		#endregion //Base Class Overrides
	}
}
