namespace Infragistics.Win.SupportDialogs.FormattedTextEditor.PropertyGridWrappers
{
	using System.ComponentModel;
	using Infragistics.Win.FormattedLinkLabel;

	/// <summary>
	/// Shows the style of an image tag (its size and float) in a PropertyGrid and edits the wrapped <see cref="FormattedLinkLabel.StyleInfo"/>.
	/// </summary>
	internal class StyleInfoWrapper
	{
		#region Member Variables

		/// <summary>
		/// The only state; every property below reads and writes through this field.
		/// </summary>
		private StyleInfo styleInfo;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Creates a wrapper that edits <paramref name="styleInfo"/>.
		/// </summary>
		internal StyleInfoWrapper(StyleInfo styleInfo)
		{
			this.styleInfo = styleInfo;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// The edited style.
		/// </summary>
		[Browsable(false)]
		public StyleInfo StyleInfo
		{
			get { return this.styleInfo; }
		}

		/// <summary>
		/// The width of the image.
		/// </summary>
		[Category("Layout")]
		public StyleInfo.DimensionInfo Width
		{
			get { return this.styleInfo.Width; }
			// Writes straight into the wrapped style, so whatever the grid sets is what StyleInfo
			// returns; no value is checked here.
			set { this.styleInfo.Width = value; }
		}

		/// <summary>
		/// The height of the image.
		/// </summary>
		[Category("Layout")]
		public StyleInfo.DimensionInfo Height
		{
			get { return this.styleInfo.Height; }
			// Same write-through as Width.
			set { this.styleInfo.Height = value; }
		}

		/// <summary>
		/// How the image floats beside the text.
		/// </summary>
		[Category("Layout")]
		public FloatType FloatType
		{
			get { return this.styleInfo.FloatType; }
			// Same write-through as Width.
			set { this.styleInfo.FloatType = value; }
		}

		#endregion //Properties

		#region ToString

		/// <summary>
		/// The style text of the wrapped style, never null.
		/// </summary>
		public override string ToString()
		{
			return this.styleInfo.ToString() ?? string.Empty;
		}

		#endregion //ToString
	}
}
