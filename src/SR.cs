using System;
using System.Globalization;
using Infragistics.Win.SupportDialogs;

namespace Infragistics.Shared
{
	/// <summary>
	/// Gives the assembly's localized texts, read from the resources <see cref="AssemblyRef.BaseResourceName"/>.
	/// </summary>
	internal static class SR
	{
		#region GetString

		/// <summary>
		/// Returns the text of the resource <paramref name="name"/>, or the name itself when there is no such text.
		/// </summary>
		/// <param name="name">The key of the text.</param>
		/// <returns>The text; never null.</returns>
		public static string GetString(string name)
		{
			string text = strings.ResourceManager.GetString(name, strings.Culture);

			// A missing resource comes back as its own key, so callers never get null.
			return text ?? name;
		}

		/// <summary>
		/// Returns the text of the resource <paramref name="name"/> with its placeholders filled from <paramref name="args"/>.
		/// </summary>
		/// <param name="name">The key of the text.</param>
		/// <param name="args">The values of the placeholders {0}, {1}, …</param>
		/// <returns>The formatted text.</returns>
		public static string GetString(string name, params object[] args)
		{
			// The text comes from strings.Culture, but numbers and dates are formatted with the
			// current culture. More placeholders than args makes string.Format throw.
			return string.Format(CultureInfo.CurrentCulture, GetString(name), args);
		}

		#endregion //GetString
	}

	/// <summary>
	/// A <see cref="System.ComponentModel.DescriptionAttribute"/> whose text is the localized resource it names.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		private bool localized;

		/// <summary>
		/// Creates the attribute for the resource key <paramref name="key"/>.
		/// </summary>
		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// The localized description.
		/// </summary>
		public override string Description
		{
			get
			{
				if (!this.localized)
				{
					// The flag is set before the lookup, so a failed lookup is never retried and
					// the key stays as the description.
					this.localized = true;
					// The localized text replaces the stored key, so later reads return it without
					// a lookup.
					this.DescriptionValue = SR.GetString(base.Description);
				}

				return base.Description;
			}
		}
	}

	/// <summary>
	/// A <see cref="System.ComponentModel.CategoryAttribute"/> whose name is the localized resource it names.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		/// <summary>
		/// Creates the attribute for the resource key <paramref name="key"/>.
		/// </summary>
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// Returns the localized name of the category <paramref name="value"/>.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			// CategoryAttribute calls this on the first read of Category and keeps the result.
			return SR.GetString(value);
		}
	}
}
