// Stand-in for a part of the suite's Infragistics.Win namespace (the UI-element tree), which can't be had here;
// written only from how this project's code calls it. Elements keep their tree, rectangles and contexts, run the
// creation filter when their children are (re)built and the draw filter's phases when drawn, and draw only text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	public abstract class UIElement : IDisposable
	{
		protected UIElementsCollection childElementsCollection;
		private UIElement parent;
		private Rectangle rect;
		private object primaryContext;
		private bool childElementsDirty = true;
		private bool disposed;
		private Border3DSide borderSides = Border3DSide.All;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private IToolTipItem toolTipItem;

		protected UIElement(UIElement parent)
		{
			this.parent = parent;
		}

		public UIElement Parent
		{
			get { return this.parent; }
		}

		internal void SetParent(UIElement parent)
		{
			this.parent = parent;
		}

		public UIElementsCollection ChildElements
		{
			get
			{
				if (this.childElementsCollection == null)
					this.childElementsCollection = new UIElementsCollection(this);
				return this.childElementsCollection;
			}
		}

		public virtual Rectangle Rect
		{
			get { return this.rect; }
			set { this.rect = value; }
		}

		public Rectangle RectInsideBorders
		{
			get
			{
				Rectangle inside = this.Rect;
				if (this.BorderStyle != UIElementBorderStyle.None && this.BorderStyle != UIElementBorderStyle.Default)
					inside.Inflate(-1, -1);
				return inside;
			}
		}

		public Rectangle ClipRect
		{
			get { return this.parent != null ? Rectangle.Intersect(this.Rect, this.parent.ClipRect) : this.Rect; }
		}

		public bool IsFullyVisible
		{
			get
			{
				Rectangle own = this.Rect;
				for (UIElement ancestor = this.parent; ancestor != null; ancestor = ancestor.parent)
				{
					if (!ancestor.Rect.Contains(own))
						return false;
				}
				Control control = this.Control;
				return control == null || control.ClientRectangle.Contains(own);
			}
		}

		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set { this.primaryContext = value; }
		}

		public virtual Control Control
		{
			get { return this.parent != null ? this.parent.Control : null; }
		}

		public ControlUIElementBase ControlElement
		{
			get
			{
				for (UIElement element = this; element != null; element = element.parent)
				{
					ControlUIElementBase controlElement = element as ControlUIElementBase;
					if (controlElement != null)
						return controlElement;
				}
				return null;
			}
		}

		public virtual bool Enabled
		{
			get
			{
				if (this.parent != null)
					return this.parent.Enabled;
				Control control = this.Control;
				return control == null || control.Enabled;
			}
		}

		public virtual Cursor Cursor
		{
			get { return null; }
		}

		public virtual Border3DSide BorderSides
		{
			get { return this.borderSides; }
			set { this.borderSides = value; }
		}

		public virtual UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; }
		}

		public virtual UIRole UIRole
		{
			get { return null; }
		}

		public UIRole UIRoleResolved
		{
			get
			{
				for (UIElement element = this; element != null; element = element.parent)
				{
					UIRole role = element.UIRole;
					if (role != null)
						return role;
				}
				return null;
			}
		}

		public virtual IToolTipItem ToolTipItem
		{
			get { return this.toolTipItem; }
			set { this.toolTipItem = value; }
		}

		protected virtual bool DrawsFocusRect
		{
			get { return false; }
		}

		#region Tree

		public object GetContext(Type type)
		{
			return this.GetContext(type, true);
		}

		public virtual object GetContext(Type type, bool checkParentElementContexts)
		{
			if (this.primaryContext != null && type.IsInstanceOfType(this.primaryContext))
				return this.primaryContext;
			if (checkParentElementContexts && this.parent != null)
				return this.parent.GetContext(type, true);
			return null;
		}

		public UIElement GetAncestor(Type type)
		{
			for (UIElement element = this.parent; element != null; element = element.parent)
			{
				if (type.IsInstanceOfType(element))
					return element;
			}
			return null;
		}

		public UIElement GetDescendant(Type type)
		{
			return this.GetDescendant(type, null);
		}

		public UIElement GetDescendant(Type type, object context)
		{
			this.VerifyChildElements();
			if (this.childElementsCollection == null)
				return null;
			foreach (UIElement child in this.childElementsCollection)
			{
				if (type.IsInstanceOfType(child) && (context == null || object.Equals(child.GetContext(context.GetType(), false), context)))
					return child;
				UIElement descendant = child.GetDescendant(type, context);
				if (descendant != null)
					return descendant;
			}
			return null;
		}

		public UIElement ElementFromPoint(Point point)
		{
			if (!this.Rect.Contains(point))
				return null;
			this.VerifyChildElements();
			if (this.childElementsCollection != null)
			{
				for (int i = this.childElementsCollection.Count - 1; i >= 0; i--)
				{
					UIElement hit = this.childElementsCollection[i].ElementFromPoint(point);
					if (hit != null)
						return hit;
				}
			}
			return this;
		}

		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool removeFromCollection)
		{
			return UIElement.ExtractExistingElement(elements, type, removeFromCollection, false);
		}

		// The last argument searches from the end of the collection instead of from its start.
		public static UIElement ExtractExistingElement(UIElementsCollection elements, Type type, bool removeFromCollection, bool fromEnd)
		{
			if (elements == null)
				return null;
			int count = elements.Count;
			for (int n = 0; n < count; n++)
			{
				UIElement element = elements[fromEnd ? count - 1 - n : n];
				if (element.GetType() == type)
				{
					if (removeFromCollection)
						elements.Remove(element);
					return element;
				}
			}
			return null;
		}

		public void DirtyChildElements()
		{
			this.DirtyChildElements(true);
		}

		public void DirtyChildElements(bool invalidate)
		{
			this.MarkDirty();
			if (invalidate)
			{
				Control control = this.Control;
				if (control != null && !control.IsDisposed)
					control.Invalidate(this.Rect);
			}
		}

		private void MarkDirty()
		{
			this.childElementsDirty = true;
			if (this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.MarkDirty();
			}
		}

		// Rebuilds the children when they are dirty: the creation filter's BeforeCreateChildElements may take over,
		// otherwise PositionChildElements runs; AfterCreateChildElements follows.
		internal void VerifyChildElements()
		{
			if (!this.childElementsDirty || this.disposed)
				return;
			this.childElementsDirty = false;

			ControlUIElementBase controlElement = this.ControlElement;
			IUIElementCreationFilter filter = controlElement != null ? controlElement.CreationFilter : null;
			if (filter == null || !filter.BeforeCreateChildElements(this))
				this.PositionChildElements();
			if (filter != null)
				filter.AfterCreateChildElements(this);
		}

		protected virtual void PositionChildElements()
		{
		}

		#endregion

		#region Appearance and drawing

		protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		// Draws the element and its children: back colour, borders and focus draw nothing; text elements draw their
		// text. The control's draw filter is asked for each phase and may take it over.
		public void Draw(Graphics graphics)
		{
			this.VerifyChildElements();

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.AllRender;
			this.InitAppearance(ref appearance, ref flags);
			UIElementDrawParams drawParams = new UIElementDrawParams(this, graphics, this.Rect, appearance);

			ControlUIElementBase controlElement = this.ControlElement;
			IUIElementDrawFilter filter = controlElement != null ? controlElement.DrawFilter : null;
			DrawPhase phases = filter != null ? filter.GetPhasesToFilter(ref drawParams) : DrawPhase.None;

			if (!this.DrawTheme(ref drawParams))
			{
				if (!UIElement.Filtered(filter, phases, DrawPhase.BeforeDrawImageBackground, ref drawParams))
					this.DrawBackColor(ref drawParams);
				if (!UIElement.Filtered(filter, phases, DrawPhase.BeforeDrawBorders, ref drawParams))
					this.DrawBorders(ref drawParams);
				UIElement.Filtered(filter, phases, DrawPhase.AfterDrawBorders, ref drawParams);
			}
			if (!UIElement.Filtered(filter, phases, DrawPhase.BeforeDrawImageAndText, ref drawParams))
				this.DrawForeground(ref drawParams);
			if (this.DrawsFocusRect && !UIElement.Filtered(filter, phases, DrawPhase.BeforeDrawFocus, ref drawParams))
				drawParams.DrawFocusRectangle(this.Rect);
			if (!UIElement.Filtered(filter, phases, DrawPhase.BeforeDrawChildElements, ref drawParams) && this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.Draw(graphics);
			}
			UIElement.Filtered(filter, phases, DrawPhase.AfterDrawElement, ref drawParams);
		}

		private static bool Filtered(IUIElementDrawFilter filter, DrawPhase phases, DrawPhase phase, ref UIElementDrawParams drawParams)
		{
			return filter != null && (phases & phase) != 0 && filter.DrawElement(phase, ref drawParams);
		}

		protected virtual bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			return false;
		}

		protected virtual void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		protected virtual void DrawBorders(ref UIElementDrawParams drawParams)
		{
		}

		internal virtual void DrawForeground(ref UIElementDrawParams drawParams)
		{
		}

		#endregion

		#region Mouse

		protected virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			return false;
		}

		protected virtual bool OnMouseUp(MouseEventArgs e)
		{
			return false;
		}

		protected virtual void OnMouseEnter()
		{
		}

		protected virtual void OnMouseLeave()
		{
		}

		// Called by the owning control: offers the press to the element, then to its ancestors; returns the one that took it.
		internal UIElement ProcessMouseDown(MouseEventArgs e)
		{
			for (UIElement element = this; element != null; element = element.parent)
			{
				UIElement capture = element;
				if (element.OnMouseDown(e, false, ref capture))
					return capture ?? element;
			}
			return null;
		}

		internal bool ProcessMouseUp(MouseEventArgs e)
		{
			for (UIElement element = this; element != null; element = element.parent)
			{
				if (element.OnMouseUp(e))
					return true;
			}
			return false;
		}

		internal void ProcessMouseEnter()
		{
			this.OnMouseEnter();
		}

		internal void ProcessMouseLeave()
		{
			this.OnMouseLeave();
		}

		#endregion

		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			if (this.childElementsCollection != null)
			{
				foreach (UIElement child in this.childElementsCollection)
					child.Dispose();
			}
			this.OnDispose();
		}

		protected virtual void OnDispose()
		{
		}
	}

	// The children of an element. Enumeration works on a snapshot, so elements may be added while enumerating.
	public class UIElementsCollection : IEnumerable<UIElement>
	{
		private readonly UIElement owner;
		private readonly List<UIElement> list = new List<UIElement>();

		public UIElementsCollection(UIElement owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return this.list.Count; }
		}

		public UIElement this[int index]
		{
			get { return this.list[index]; }
		}

		public void Add(UIElement element)
		{
			this.Insert(this.list.Count, element);
		}

		public void Insert(int index, UIElement element)
		{
			if (this.list.Contains(element))
				return;
			element.SetParent(this.owner);
			this.list.Insert(index, element);
		}

		public void Remove(UIElement element)
		{
			this.list.Remove(element);
		}

		public void Clear()
		{
			this.list.Clear();
		}

		public bool Contains(UIElement element)
		{
			return this.list.Contains(element);
		}

		public int IndexOf(UIElement element)
		{
			return this.list.IndexOf(element);
		}

		public IEnumerator<UIElement> GetEnumerator()
		{
			return ((IEnumerable<UIElement>)this.list.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	// The root element of a control.
	public abstract class ControlUIElementBase : UIElement
	{
		private readonly Control control;

		protected ControlUIElementBase(Control control) : base(null)
		{
			this.control = control;
			if (control != null)
				this.Rect = control.ClientRectangle;
		}

		public override Control Control
		{
			get { return this.control; }
		}

		public UltraControlBase UltraControl
		{
			get { return this.control as UltraControlBase; }
		}

		public override bool Enabled
		{
			get { return this.control == null || this.control.Enabled; }
		}

		internal virtual IUIElementCreationFilter CreationFilter
		{
			get { return this.UltraControl != null ? this.UltraControl.CreationFilter : null; }
		}

		internal virtual IUIElementDrawFilter DrawFilter
		{
			get { return this.UltraControl != null ? this.UltraControl.DrawFilter : null; }
		}
	}

	// The root element a control gets when it supplies none of its own.
	internal sealed class DefaultControlUIElement : ControlUIElementBase
	{
		internal DefaultControlUIElement(Control control) : base(control)
		{
		}
	}

	public class TextUIElement : UIElement
	{
		private string text;
		private HAlign textHAlign;
		private VAlign textVAlign;
		private HotkeyPrefix hotkeyPrefix = HotkeyPrefix.None;

		public TextUIElement(UIElement parent, string text) : base(parent)
		{
			this.text = text;
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; }
		}

		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; }
		}

		public HotkeyPrefix HotkeyPrefix
		{
			get { return this.hotkeyPrefix; }
			set { this.hotkeyPrefix = value; }
		}

		internal override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawString(this.RectInsideBorders, this.text, false, false);
		}
	}

	public class DependentTextUIElement : UIElement
	{
		public DependentTextUIElement(UIElement parent) : base(parent)
		{
		}
	}

	public class ImageUIElement : UIElement
	{
		private Image image;
		private bool scaled;

		public ImageUIElement(UIElement parent, Image image) : base(parent)
		{
			this.image = image;
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		public bool Scaled
		{
			get { return this.scaled; }
			set { this.scaled = value; }
		}
	}

	public class ImageAndTextUIElementEx : UIElement
	{
		private string text;
		private Image image;
		private Size imagePadding;
		private HAlign textHAlign;
		private VAlign textVAlign;

		public ImageAndTextUIElementEx(UIElement parent) : base(parent)
		{
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		public Size ImagePadding
		{
			get { return this.imagePadding; }
			set { this.imagePadding = value; }
		}

		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; }
		}

		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; }
		}

		public Size ScaledImageSize
		{
			get { return this.image != null ? this.image.Size : Size.Empty; }
		}

		internal override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawString(this.RectInsideBorders, this.text, false, false);
		}
	}

	public class ButtonUIElement : UIElement
	{
		protected bool leftButtonDown;
		private bool mouseOver;
		private bool isDefaultButton;
		private string text;
		private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;

		public ButtonUIElement(UIElement parent) : base(parent)
		{
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public bool IsDefaultButton
		{
			get { return this.isDefaultButton; }
			set { this.isDefaultButton = value; }
		}

		public virtual UIElementButtonStyle ButtonStyle
		{
			get { return this.buttonStyle; }
			set { this.buttonStyle = value; }
		}

		public UIElementButtonState ButtonState
		{
			get
			{
				if (!this.Enabled)
					return UIElementButtonState.Disabled;
				UIElementButtonState state = 0;
				if (this.leftButtonDown)
					state |= UIElementButtonState.MouseDown;
				if (this.mouseOver)
					state |= UIElementButtonState.MouseOver;
				return state;
			}
		}

		protected virtual bool IsButtonStyleMouseActive
		{
			get { return false; }
		}

		protected virtual void OnClick()
		{
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (e.Button != MouseButtons.Left || !this.Enabled)
				return false;
			this.leftButtonDown = true;
			captureMouseForElement = this;
			return true;
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (!this.leftButtonDown)
				return false;
			if (this.Rect.Contains(e.Location))
				this.OnClick();
			this.leftButtonDown = false;
			return true;
		}

		protected override void OnMouseEnter()
		{
			this.mouseOver = true;
		}

		protected override void OnMouseLeave()
		{
			this.mouseOver = false;
		}

		internal override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			drawParams.DrawString(this.RectInsideBorders, this.text, false, false);
		}
	}

	public class ImageAndTextButtonExUIElement : ButtonUIElement
	{
		private ImageAndTextUIElementEx imageAndTextElement;

		public ImageAndTextButtonExUIElement(UIElement parent) : base(parent)
		{
		}

		public ImageAndTextUIElementEx ImageAndTextElement
		{
			get
			{
				if (this.imageAndTextElement == null)
					this.imageAndTextElement = new ImageAndTextUIElementEx(this);
				return this.imageAndTextElement;
			}
		}

		protected override void PositionChildElements()
		{
			ImageAndTextUIElementEx element = this.ImageAndTextElement;
			element.Rect = this.RectInsideBorders;
			this.ChildElements.Add(element);
		}
	}

	public abstract class EmbeddableUIElementBase : UIElement
	{
		private readonly EmbeddableEditorOwnerBase owner;
		private readonly EmbeddableEditorBase editor;
		private readonly object ownerContext;

		protected EmbeddableUIElementBase(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext) : base(parent)
		{
			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
		}

		public EmbeddableEditorOwnerBase Owner
		{
			get { return this.owner; }
		}

		public EmbeddableEditorBase Editor
		{
			get { return this.editor; }
		}

		public object OwnerContext
		{
			get { return this.ownerContext; }
		}

		public Rectangle DrawingRect
		{
			get { return this.Rect; }
		}

		// The owner's context (e.g. a grid cell) answers before the element's own and its ancestors'.
		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			if (this.ownerContext != null && type.IsInstanceOfType(this.ownerContext))
				return this.ownerContext;
			return base.GetContext(type, checkParentElementContexts);
		}
	}

	public class EmbeddableCheckUIElement : EmbeddableUIElementBase
	{
		public EmbeddableCheckUIElement(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parent, owner, editor, ownerContext)
		{
		}
	}

	public class CheckIndicatorUIElement : UIElement
	{
		public CheckIndicatorUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
