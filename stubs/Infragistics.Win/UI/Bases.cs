// Stand-in for a part of the suite's Infragistics.Win namespace (the control and component bases), which can't be had
// here; written only from how this project's code calls it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	public enum UltraControlPropIds
	{
		CreationFilter, DrawFilter, CursorFilter, StyleLibraryName, StyleSetName, UseAppStyling
	}

	// Base of the suite's controls: app-styling settings, UI-element filters and the root UI element.
	// NotifyPropChange calls OnPropertyChanged, whose base raises PropertyChanged.
	public abstract class UltraControlBase : Control
	{
		private ComponentRole componentRole;
		private bool componentRoleCreated;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;
		private string styleLibraryName = string.Empty;
		private string styleSetName = string.Empty;
		private bool useAppStyling = true;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;
		private ControlUIElementBase defaultControlElement;
		private UIElement elementUnderMouse;
		private UIElement mouseDownElement;

		public event PropertyChangedEventHandler PropertyChanged;
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (!this.componentRoleCreated)
				{
					this.componentRoleCreated = true;
					this.componentRole = this.CreateComponentRole();
				}
				return this.componentRole;
			}
		}

		protected virtual ComponentRole CreateComponentRole()
		{
			return null;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set
			{
				if (this.creationFilter == value)
					return;
				this.creationFilter = value;
				this.NotifyPropChange(UltraControlPropIds.CreationFilter);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set
			{
				if (this.drawFilter == value)
					return;
				this.drawFilter = value;
				this.NotifyPropChange(UltraControlPropIds.DrawFilter);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set
			{
				if (this.cursorFilter == value)
					return;
				this.cursorFilter = value;
				this.NotifyPropChange(UltraControlPropIds.CursorFilter);
			}
		}

		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set
			{
				if (this.styleLibraryName == value)
					return;
				this.styleLibraryName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleLibraryName);
			}
		}

		public string StyleSetName
		{
			get { return this.styleSetName; }
			set
			{
				if (this.styleSetName == value)
					return;
				this.styleSetName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleSetName);
			}
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set
			{
				if (this.useAppStyling == value)
					return;
				this.useAppStyling = value;
				this.NotifyPropChange(UltraControlPropIds.UseAppStyling);
			}
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		public TextRenderingMode TextRenderingMode
		{
			get { return this.textRenderingMode; }
			set { this.textRenderingMode = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElement UIElement
		{
			get { return this.ControlUIElement; }
		}

		protected virtual ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.defaultControlElement == null)
					this.defaultControlElement = new DefaultControlUIElement(this);
				return this.defaultControlElement;
			}
		}

		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new Infragistics.Shared.PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		protected virtual void OnPropertyChanged(Infragistics.Shared.PropertyChangedEventArgs e)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(e.ChangeInfo));
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (this.defaultControlElement != null)
			{
				this.defaultControlElement.Rect = this.ClientRectangle;
				this.defaultControlElement.DirtyChildElements(false);
			}
			base.OnSizeChanged(e);
		}

		#region Mouse routing to the UI elements

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			UIElement element = this.ControlUIElement.ElementFromPoint(e.Location);
			this.mouseDownElement = element != null ? element.ProcessMouseDown(e) : null;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			UIElement element = this.mouseDownElement ?? this.ControlUIElement.ElementFromPoint(e.Location);
			this.mouseDownElement = null;
			if (element != null)
				element.ProcessMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.SetElementUnderMouse(this.ControlUIElement.ElementFromPoint(e.Location));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.SetElementUnderMouse(null);
		}

		// Leaves the elements of the old chain that aren't in the new one, then enters the new chain's others.
		private void SetElementUnderMouse(UIElement element)
		{
			UIElement old = this.elementUnderMouse;
			if (old == element)
				return;
			this.elementUnderMouse = element;

			for (UIElement e = old; e != null; e = e.Parent)
			{
				if (!UltraControlBase.IsInChain(e, element))
				{
					e.ProcessMouseLeave();
					UIElementEventHandler handler = this.MouseLeaveElement;
					if (handler != null)
						handler(this, new UIElementEventArgs(e));
				}
			}
			for (UIElement e = element; e != null; e = e.Parent)
			{
				if (!UltraControlBase.IsInChain(e, old))
				{
					e.ProcessMouseEnter();
					UIElementEventHandler handler = this.MouseEnterElement;
					if (handler != null)
						handler(this, new UIElementEventArgs(e));
				}
			}
		}

		private static bool IsInChain(UIElement element, UIElement chainStart)
		{
			for (UIElement e = chainStart; e != null; e = e.Parent)
			{
				if (e == element)
					return true;
			}
			return false;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.defaultControlElement != null)
			{
				this.defaultControlElement.Dispose();
				this.defaultControlElement = null;
			}
			base.Dispose(disposing);
		}
	}

	// Base of the suite's styled components. NotifyPropChange calls OnPropertyChanged; the style setters notify
	// with UltraControlPropIds.
	public abstract class UltraStylableComponent : Component
	{
		private ComponentRole componentRole;
		private bool componentRoleCreated;
		private string styleLibraryName = string.Empty;
		private string styleSetName = string.Empty;
		private bool useAppStyling = true;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (!this.componentRoleCreated)
				{
					this.componentRoleCreated = true;
					this.componentRole = this.CreateComponentRole();
				}
				return this.componentRole;
			}
		}

		protected virtual ComponentRole CreateComponentRole()
		{
			return null;
		}

		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set
			{
				if (this.styleLibraryName == value)
					return;
				this.styleLibraryName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleLibraryName);
			}
		}

		public string StyleSetName
		{
			get { return this.styleSetName; }
			set
			{
				if (this.styleSetName == value)
					return;
				this.styleSetName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleSetName);
			}
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set
			{
				if (this.useAppStyling == value)
					return;
				this.useAppStyling = value;
				this.NotifyPropChange(UltraControlPropIds.UseAppStyling);
			}
		}

		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
		}
	}

	// Base of the components that manage controls (the ribbon customization provider). Enabled and Visible start true.
	public abstract class UltraComponentControlManagerBase : Component
	{
		private ComponentRole componentRole;
		private bool componentRoleCreated;
		private bool enabled = true;
		private bool visible = true;
		private Cursor cursor;
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private string styleLibraryName = string.Empty;
		private string styleSetName = string.Empty;
		private bool useAppStyling = true;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;

		protected UltraComponentControlManagerBase()
		{
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (!this.componentRoleCreated)
				{
					this.componentRoleCreated = true;
					this.componentRole = this.CreateComponentRole();
				}
				return this.componentRole;
			}
		}

		protected virtual ComponentRole CreateComponentRole()
		{
			return null;
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled == value)
					return;
				this.enabled = value;
				this.ChangeControlsEnabledState();
			}
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				this.ChangeControlsVisibleState();
			}
		}

		public Cursor Cursor
		{
			get { return this.cursor; }
			set { this.cursor = value; }
		}

		public TextRenderingMode TextRenderingMode
		{
			get { return this.textRenderingMode; }
			set { this.textRenderingMode = value; }
		}

		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; }
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set
			{
				if (this.styleLibraryName == value)
					return;
				this.styleLibraryName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleLibraryName);
			}
		}

		public string StyleSetName
		{
			get { return this.styleSetName; }
			set
			{
				if (this.styleSetName == value)
					return;
				this.styleSetName = value;
				this.NotifyPropChange(UltraControlPropIds.StyleSetName);
			}
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set
			{
				if (this.useAppStyling == value)
					return;
				this.useAppStyling = value;
				this.NotifyPropChange(UltraControlPropIds.UseAppStyling);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set
			{
				if (this.creationFilter == value)
					return;
				this.creationFilter = value;
				this.NotifyPropChange(UltraControlPropIds.CreationFilter);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set
			{
				if (this.drawFilter == value)
					return;
				this.drawFilter = value;
				this.NotifyPropChange(UltraControlPropIds.DrawFilter);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set
			{
				if (this.cursorFilter == value)
					return;
				this.cursorFilter = value;
				this.NotifyPropChange(UltraControlPropIds.CursorFilter);
			}
		}

		protected virtual void ChangeControlsEnabledState()
		{
		}

		protected virtual void ChangeControlsVisibleState()
		{
		}

		protected virtual void DirtyChildElements()
		{
		}

		protected virtual void InvalidateControls()
		{
		}

		protected void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
		}

		// The base has no state of its own to serialize.
		protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
	}
}
