// Stand-in for the embeddable editors of the suite's Infragistics.Win namespace, which can't be had here;
// written only from how this project's code calls them. The owner (the grid) drives an editor through
// EnterEditMode(element, value), DropDown(), CloseUp(), ExitEditMode(...) and, for painting, PrepareRenderingControl(value).
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum EnterEditModeMouseBehavior
	{
		Default, EnterEditModeAndClick
	}

	public enum DropDownStyle
	{
		Default, DropDown, DropDownList
	}

	public enum EmbeddableElementDisplayStyle
	{
		Default, WindowsVista
	}

	// What an editor's owner (e.g. a grid column) tells about the value it edits.
	public abstract class EmbeddableEditorOwnerBase
	{
		public virtual IValueList GetValueList(object ownerContext)
		{
			return null;
		}
	}

	// A button that shows the drop-down of the editor it belongs to.
	public abstract class DropDownEditorButtonBase : KeyedSubObjectBase, ICloneable
	{
		public abstract object Clone();

		public abstract void DropDown();

		public abstract void CloseUp();

		public abstract bool IsDroppedDown { get; }

		// Copies the settings of source into this button.
		protected virtual void InitializeFrom(DropDownEditorButtonBase source)
		{
			this.Key = source.Key;
			this.Tag = source.Tag;
		}

		protected virtual InstanceDescriptor CreateInstanceDescriptor(ITypeDescriptorContext context)
		{
			return null;
		}
	}

	public abstract class EmbeddableEditorBase : IDisposable
	{
		private EmbeddableUIElementBase elementBeingEdited;
		private object value;
		private bool isInEditMode;
		private bool isExitingEditMode;
		private bool isDroppedDown;
		private bool disposed;

		public event EventHandler AfterCloseUp;

		protected EmbeddableEditorBase() { }

		// The element (its Owner, OwnerContext and GetContext) of the cell in edit mode, or null.
		public EmbeddableUIElementBase ElementBeingEdited
		{
			get { return this.elementBeingEdited; }
		}

		public bool IsInEditMode
		{
			get { return this.isInEditMode; }
		}

		protected bool IsExitingEditMode
		{
			get { return this.isExitingEditMode; }
		}

		// The value being edited.
		public virtual object Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		public virtual bool SupportsDropDown
		{
			get { return false; }
		}

		public virtual bool IsDroppedDown
		{
			get { return this.isDroppedDown; }
		}

		// Called by the owner when a cell enters edit mode.
		public virtual bool EnterEditMode(EmbeddableUIElementBase element, object value)
		{
			this.elementBeingEdited = element;
			this.isInEditMode = true;
			this.Value = value;
			return true;
		}

		public virtual bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!this.isInEditMode || this.isExitingEditMode)
				return !this.isInEditMode;
			this.isExitingEditMode = true;
			try
			{
				this.CloseUp();
				this.isInEditMode = false;
				this.elementBeingEdited = null;
			}
			finally
			{
				this.isExitingEditMode = false;
			}
			return true;
		}

		public virtual bool Focus()
		{
			return this.isInEditMode;
		}

		// Drops down through DoDropDown; true when the drop-down is shown.
		public bool DropDown()
		{
			if (!this.isDroppedDown && this.SupportsDropDown)
				this.isDroppedDown = this.DoDropDown();
			return this.isDroppedDown;
		}

		// Closes the drop-down through DoCloseUp, then raises AfterCloseUp.
		public void CloseUp()
		{
			if (!this.isDroppedDown)
				return;
			this.isDroppedDown = false;
			this.DoCloseUp();
			this.OnAfterCloseUp(EventArgs.Empty);
		}

		// Called by the owner before it paints a cell of value; the control that shows it, or null.
		public virtual Control PrepareRenderingControl(object value)
		{
			return null;
		}

		protected virtual bool DoDropDown()
		{
			return false;
		}

		protected virtual void DoCloseUp()
		{
		}

		protected virtual void OnBeforeDropDown(ref bool cancel)
		{
		}

		protected virtual void OnAfterCloseUp(EventArgs e)
		{
			EventHandler handler = this.AfterCloseUp;
			if (handler != null)
				handler(this, e);
		}

		public void Dispose()
		{
			if (this.disposed)
				return;
			if (this.isInEditMode)
				this.ExitEditMode(true, false);
			this.disposed = true;
			this.OnDispose();
		}

		protected virtual void OnDispose()
		{
			this.AfterCloseUp = null;
		}
	}

	public class EditorWithText : EmbeddableEditorBase
	{
		private readonly ArrayList buttonsRight = new ArrayList();

		// The buttons on the right of the text, in order.
		public IList ButtonsRight
		{
			get { return this.buttonsRight; }
		}
	}

	// Hosts a control as the editor of a cell: the cell's value goes into the property EditingControlPropertyName of
	// EditingControl when editing starts, and into RenderingControlPropertyName of RenderingControl before each paint.
	public class ControlContainerEditor : EmbeddableEditorBase
	{
		private Control editingControl;
		private Control renderingControl;
		private string editingControlPropertyName;
		private string renderingControlPropertyName;
		private EnterEditModeMouseBehavior enterEditModeMouseBehavior;

		public Control EditingControl
		{
			get { return this.editingControl; }
			set { this.editingControl = value; }
		}

		public string EditingControlPropertyName
		{
			get { return this.editingControlPropertyName; }
			set { this.editingControlPropertyName = value; }
		}

		public Control RenderingControl
		{
			get { return this.renderingControl; }
			set { this.renderingControl = value; }
		}

		public string RenderingControlPropertyName
		{
			get { return this.renderingControlPropertyName; }
			set { this.renderingControlPropertyName = value; }
		}

		public EnterEditModeMouseBehavior EnterEditModeMouseBehavior
		{
			get { return this.enterEditModeMouseBehavior; }
			set { this.enterEditModeMouseBehavior = value; }
		}

		// While editing, the value of the editing control's property.
		public override object Value
		{
			get
			{
				if (this.IsInEditMode && this.editingControl != null && !string.IsNullOrEmpty(this.editingControlPropertyName))
					return GetProperty(this.editingControl, this.editingControlPropertyName).GetValue(this.editingControl, null);
				return base.Value;
			}
			set
			{
				base.Value = value;
				if (this.IsInEditMode && this.editingControl != null && !string.IsNullOrEmpty(this.editingControlPropertyName))
					SetValue(this.editingControl, this.editingControlPropertyName, value);
			}
		}

		public override bool Focus()
		{
			return this.editingControl != null ? this.editingControl.Focus() : base.Focus();
		}

		public override Control PrepareRenderingControl(object value)
		{
			if (this.renderingControl != null && !string.IsNullOrEmpty(this.renderingControlPropertyName))
				SetValue(this.renderingControl, this.renderingControlPropertyName, value);
			return this.renderingControl;
		}

		private static PropertyInfo GetProperty(Control control, string name)
		{
			return control.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		}

		private static void SetValue(Control control, string name, object value)
		{
			GetProperty(control, name).SetValue(control, value is DBNull ? null : value, null);
		}
	}
}
