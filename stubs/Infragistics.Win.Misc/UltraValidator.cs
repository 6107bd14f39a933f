// Stand-in for the validator of the suite's Infragistics.Win.Misc namespace, which can't be had here;
// written only from how this project's code calls it. Notifications are not shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>Validates controls: <see cref="GetValidationSettings"/> gives each control one settings object, and when
	/// the validated property of the control changes, the value is checked against <see cref="ValidationSettings.DataType"/>
	/// and <see cref="Validating"/> is raised with the outcome in <see cref="ValidatingEventArgs.IsValid"/>.</summary>
	public class UltraValidator : Component, ISupportInitialize
	{
		private readonly Dictionary<Control, ValidationSettings> settings = new Dictionary<Control, ValidationSettings>();

		public event ValidatingHandler Validating;

		public UltraValidator()
		{
		}

		public UltraValidator(IContainer container)
		{
			container.Add(this);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		/// <summary>The settings of <paramref name="control"/>, made on first request and kept afterwards.</summary>
		public ValidationSettings GetValidationSettings(Control control)
		{
			ValidationSettings result;
			if (!this.settings.TryGetValue(control, out result))
			{
				result = new ValidationSettings(this, control);
				this.settings.Add(control, result);
				control.Disposed += this.OnControlDisposed;
			}
			return result;
		}

		private void OnControlDisposed(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			ValidationSettings result;
			if (this.settings.TryGetValue(control, out result))
			{
				result.Unhook();
				this.settings.Remove(control);
			}
		}

		/// <summary>Checks the control's value and raises <see cref="Validating"/>.</summary>
		internal void Validate(ValidationSettings validationSettings)
		{
			Control control = validationSettings.Control;
			bool isValid = ValidationSettings.IsValidValue(validationSettings.GetValue(), validationSettings.DataType);
			ValidatingEventArgs e = new ValidatingEventArgs(control, isValid);
			this.OnValidating(e);
		}

		protected virtual void OnValidating(ValidatingEventArgs e)
		{
			ValidatingHandler handler = this.Validating;
			if (handler != null)
				handler(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (KeyValuePair<Control, ValidationSettings> pair in this.settings)
				{
					pair.Value.Unhook();
					pair.Key.Disposed -= this.OnControlDisposed;
				}
				this.settings.Clear();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>How one control is validated. With <see cref="ValidationTrigger.OnValueChanged"/>, a change of the
	/// property named <see cref="ValidationPropertyName"/> (its "...Changed" event) validates.</summary>
	public class ValidationSettings
	{
		private readonly UltraValidator validator;
		private readonly Control control;
		private readonly NotificationSettings notificationSettings = new NotificationSettings();
		private Type dataType;
		private string validationPropertyName;
		private ValidationTrigger validationTrigger;
		private EventDescriptor hookedEvent;
		private readonly EventHandler valueChangedHandler;

		internal ValidationSettings(UltraValidator validator, Control control)
		{
			this.validator = validator;
			this.control = control;
			this.valueChangedHandler = this.OnValueChanged;
			this.Reset();
		}

		internal Control Control
		{
			get { return this.control; }
		}

		public Type DataType
		{
			get { return this.dataType; }
			set { this.dataType = value; }
		}

		public string ValidationPropertyName
		{
			get { return this.validationPropertyName; }
			set
			{
				this.validationPropertyName = value;
				this.Hook();
			}
		}

		public ValidationTrigger ValidationTrigger
		{
			get { return this.validationTrigger; }
			set { this.validationTrigger = value; }
		}

		public NotificationSettings NotificationSettings
		{
			get { return this.notificationSettings; }
		}

		/// <summary>Returns every setting to its default.</summary>
		public void Reset()
		{
			this.dataType = typeof(string);
			this.validationTrigger = ValidationTrigger.OnValueChanged;
			this.notificationSettings.Reset();
			this.ValidationPropertyName = "Text";
		}

		internal object GetValue()
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(this.control)[this.validationPropertyName ?? "Text"];
			return property != null ? property.GetValue(this.control) : this.control.Text;
		}

		/// <summary>True when <paramref name="value"/> is empty or can be read as <paramref name="dataType"/>.</summary>
		internal static bool IsValidValue(object value, Type dataType)
		{
			if (value == null || value is DBNull || dataType == null || dataType.IsInstanceOfType(value))
				return true;
			string text = value as string;
			if (text != null && text.Length == 0)
				return true;
			Type type = Nullable.GetUnderlyingType(dataType) ?? dataType;
			try
			{
				if (text != null)
				{
					TypeConverter converter = TypeDescriptor.GetConverter(type);
					if (converter != null && converter.CanConvertFrom(typeof(string)))
					{
						converter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
						return true;
					}
				}
				Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void Hook()
		{
			this.Unhook();
			if (string.IsNullOrEmpty(this.validationPropertyName))
				return;
			this.hookedEvent = TypeDescriptor.GetEvents(this.control)[this.validationPropertyName + "Changed"];
			if (this.hookedEvent != null && this.hookedEvent.EventType == typeof(EventHandler))
				this.hookedEvent.AddEventHandler(this.control, this.valueChangedHandler);
			else
				this.hookedEvent = null;
		}

		internal void Unhook()
		{
			if (this.hookedEvent != null)
				this.hookedEvent.RemoveEventHandler(this.control, this.valueChangedHandler);
			this.hookedEvent = null;
		}

		private void OnValueChanged(object sender, EventArgs e)
		{
			if (this.validationTrigger == ValidationTrigger.OnValueChanged)
				this.validator.Validate(this);
		}
	}

	/// <summary>How a failed validation is notified; kept only.</summary>
	public class NotificationSettings
	{
		private NotificationAction action;
		private string caption;

		public NotificationAction Action
		{
			get { return this.action; }
			set { this.action = value; }
		}

		public string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		internal void Reset()
		{
			this.action = NotificationAction.None;
			this.caption = null;
		}
	}

	/// <summary>Carries the validated control and whether the value is valid (handlers may change it).</summary>
	public class ValidatingEventArgs : EventArgs
	{
		private readonly Control control;
		private bool isValid;

		public ValidatingEventArgs(Control control, bool isValid)
		{
			this.control = control;
			this.isValid = isValid;
		}

		public Control Control
		{
			get { return this.control; }
		}

		public bool IsValid
		{
			get { return this.isValid; }
			set { this.isValid = value; }
		}
	}

	public delegate void ValidatingHandler(object sender, ValidatingEventArgs e);

	public enum ValidationTrigger
	{
		OnValueChanged
	}

	public enum NotificationAction
	{
		None, ValueReverting
	}
}
