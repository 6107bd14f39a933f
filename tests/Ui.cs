using System;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>
	/// Drives modal dialogs from tests: acts on a form once its modal loop shows it.
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Calls <paramref name="show"/>, which opens a modal <typeparamref name="TForm"/>; once that form is visible,
		/// <paramref name="act"/> runs on it inside the modal loop (it should close the form, e.g. by clicking OK).
		/// </summary>
		internal static TResult WhenShown<TForm, TResult>(Func<TResult> show, Action<TForm> act) where TForm : Form
		{
			Exception failure = null;
			int ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				TForm form = Find<TForm>();
				if (form == null)
				{
					// a safety net so that a broken dialog can't hang the run: give up after many ticks
					if (++ticks > 1000)
						timer.Stop();
					return;
				}

				timer.Stop();
				try
				{
					act(form);
				}
				catch (Exception e)
				{
					failure = e;
					form.DialogResult = DialogResult.Abort;
					form.Close();
				}
			};
			timer.Start();
			TResult result;
			try
			{
				result = show();
			}
			finally
			{
				timer.Dispose();
			}

			if (failure != null)
				throw new InvalidOperationException("Acting on the dialog failed: " + failure.Message, failure);
			return result;
		}

		private static TForm Find<TForm>() where TForm : Form
		{
			foreach (Form form in Application.OpenForms)
			{
				TForm match = form as TForm;
				if (match != null && match.Visible)
					return match;
			}
			return null;
		}

		/// <summary>Reads the (usually private) field <paramref name="name"/> of <paramref name="owner"/>.</summary>
		internal static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls the (usually non-public) instance method <paramref name="name"/> of <paramref name="owner"/>.</summary>
		internal static object Call(object owner, string name, params object[] args)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (method.Name == name && method.GetParameters().Length == args.Length)
						return method.Invoke(owner, args);
				}
			}
			throw new MissingMethodException(owner.GetType().Name, name);
		}
	}
}
