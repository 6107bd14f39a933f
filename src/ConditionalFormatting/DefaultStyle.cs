namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	/// <summary>
	/// Defaults styles that come with the Conditional Formatting Dialog that you can select from in the Style Selector.
	/// </summary>
	internal enum DefaultStyle
	{
		/// <summary>
		/// Style01
		/// </summary>
		Style01,

		/// <summary>
		/// Style02
		/// </summary>
		Style02,

		/// <summary>
		/// Style03
		/// </summary>
		Style03,

		/// <summary>
		/// Style04
		/// </summary>
		Style04,

		/// <summary>
		/// Style05
		/// </summary>
		Style05,

		/// <summary>
		/// Style06
		/// </summary>
		Style06,

		/// <summary>
		/// Style07l
		/// </summary>
		Style07,

		/// <summary>
		/// Style08
		/// </summary>
		Style08,

		/// <summary>
		/// Style09
		/// </summary>
		Style09,

		/// <summary>
		/// Style10
		/// </summary>
		Style10,

		/// <summary>
		/// Style11
		/// </summary>
		Style11,

		/// <summary>
		/// Style12
		/// </summary>
		Style12,

		/// <summary>
		/// Style13
		/// </summary>
		Style13,

		/// <summary>
		/// Style14
		/// </summary>
		Style14,

		/// <summary>
		/// Style15
		/// </summary>
		Style15,

		/// <summary>
		/// Style16
		/// </summary>
		Style16,

		/// <summary>
		/// Style17
		/// </summary>
		Style17,

		/// <summary>
		/// Style18
		/// </summary>
		Style18,

		/// <summary>
		/// Style19
		/// </summary>
		Style19,

		/// <summary>
		/// Style20
		/// </summary>
		Style20,

		/// <summary>
		/// Style21
		/// </summary>
		Style21,

		/// <summary>
		/// Style22
		/// </summary>
		Style22,

		/// <summary>
		/// Style23
		/// </summary>
		Style23,

		/// <summary>
		/// Style24
		/// </summary>
		Style24,
	}
}
