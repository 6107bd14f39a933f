namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    using System;
    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.AppStyling;

    /// <summary>
    /// A button element shown in FilterUIProvider dialogs. An ActionButtonType 
    /// value is passed into the constructor of this ButtonElement. Action buttons are differentiated by their 
    /// type, which identifies what kind of action button it is, such as OK or Cancel.
    /// </summary>
    /// <seealso cref="UltraGridFilterUIProvider"/>
    /// <seealso cref="ButtonUIElement"/>
    public class ActionButtonUIElement : ButtonUIElement
    {
        #region Private Members

        private ActionButtonType        buttonType;
        private UltraGridFilterUIProvider provider;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new ActionButtonUIElement
        /// </summary>
		/// <param name="provider"><see cref="UltraGridFilterUIProvider"/> that owns the element.</param>
        /// <param name="parent"><see cref="UIElement"/> that is the parent of the element.</param>
        /// <param name="buttonType">Identifies what kind of action button the object refers to.</param>		
        public ActionButtonUIElement(UltraGridFilterUIProvider provider, UIElement parent, ActionButtonType buttonType) : base(parent)
        {
            // You must pass in a reference to the UltraGridFilterUIProvider object
            //
            if (provider == null)
                throw new ArgumentNullException("provider");

            this.buttonType = buttonType;
            this.provider = provider;

            // The button type doubles as the element's primary context, so the element can be told
            // apart by which action it performs.
            this.PrimaryContext = buttonType;

            // Only Ok and Cancel get a caption here; any other button type keeps the base
            // element's default text.
            switch(this.buttonType)
            {
                case ActionButtonType.Ok:
                {
                    this.Text = SR.GetString("FilterUIProvider_OKButton");
                    break;
                }

                case ActionButtonType.Cancel:
                {
                    this.Text = SR.GetString("FilterUIProvider_CancelButton");
                    break;
                }
            }
        }

        #endregion Constructor

        #region Public Members

        /// <summary>
        /// Returns the ActionButtonType that identifies what kind of action button the object refers to.
        /// </summary>
        public ActionButtonType ActionButtonType
        {
            get
            {
                return this.buttonType;
            }
        }

        #endregion Public Members

        #region ActionButtonUIElement Overrides

        /// <summary>
        /// Draws the border of the element
        /// </summary>
        protected override void DrawBorders(
            ref UIElementDrawParams drawParams
            )
        {
            // If the button is the default button set the flag to indicate so
            //
            base.IsDefaultButton = (this.provider.ActiveButton == this.ActionButtonType);

            base.DrawBorders(ref drawParams);
        }

        /// <summary>
        /// Draws the theme of the UIElement
        /// </summary>		
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            bool isDefault = (this.provider.ActiveButton == this.ActionButtonType);

            return XPThemes.Button.DrawPushButton(
                ref drawParams,
                this.Rect,
                drawParams.InvalidRect,
                this.ButtonState,
                isDefault
                );
        }

        /// <summary>
        /// Returns whether the control is enabled for user interaction.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // If ok button is disabled then it should reflect as disabled.
                // 
                if ( this.buttonType == ActionButtonType.Ok && !this.provider.IsOkButtonEnabled )
                    return false;

                return base.Enabled;
            }
        }

        /// <summary>
        /// Initializes the appearance data structure
        /// </summary>
        /// <param name="appearance">Appearance</param>
        /// <param name="requestedProps">Flags for properties that need to be initialized</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The provider resolves its appearance before the base class does. Both share the same
            // flags by reference, so swapping the calls would change which values win.
            this.provider.ResolveButtonAppearance( this.ButtonState, this.ActionButtonType, ref appearance, ref requestedProps, this.UIRole );
            base.InitAppearance( ref appearance, ref requestedProps );
        }

        protected override bool IsButtonStyleMouseActive
        {
            get
            {
                // Always true, so the mouse-over button style applies to every action button.
                return true;
            }
        }

        /// <summary>
        /// Called when the element has been clicked.
        /// </summary>
        protected override void OnClick()
        {
            // A click acts only if the left button was pressed on this element and Enabled is true
            // at release.
            if ( ! this.leftButtonDown || ! this.Enabled )
                return;

            switch (this.buttonType)
            {
                case ActionButtonType.Ok:
                {
                    // OK closes the provider with true and Cancel with false. Any other button
                    // type does nothing on click.
                    this.provider.Close( true );
                    break;
                }
                case ActionButtonType.Cancel:
                {
                    this.provider.Close( false );
                    break;
                }

            }
        }

        /// <summary>
        /// The UIRole to be used for this element
        /// </summary>
        /// <value>
        /// Returns the role for the filter provider action button.
        /// </value>
        public override UIRole UIRole
        {
            get 
            {
                return StyleUtils.GetRole( this.provider, StyleUtils.Role.FilterProviderActionButton );
            }
        }

        #endregion ActionButtonUIElement Overrides
    }
}
