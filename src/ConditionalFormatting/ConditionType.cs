namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	using System;

	/// <summary>
	/// Enumeration of the various condition types used in the ConditionalFormatting assembly.
	/// </summary>
	[Flags]
	internal enum ConditionType
	{
		/// <summary>
		/// Indicates that the condition type is a default condition.
		/// </summary>
		Default		        = 0x0001,

		/// <summary>
		/// Indicates that the condition type is a condition group.	
		/// </summary>
		ConditionGroup      = 0x0002,

		/// <summary>
		/// Indicates that the condition type is a formula.
		/// </summary>
		Formula		        = 0x0004,

		/// <summary>
		/// Indicates that the condition type is an operator.
		/// </summary>
		Operator	        = 0x0008,

		/// <summary>
		/// Indicates that the condition type is fired when the formula associated
		/// with it evaluates to TRUE
		/// </summary>
		True                = 0x0010,

		/// <summary>
		/// Used to retreive all the condition types at once by using Conditions.GetConditionTypes(). 
		/// </summary>
		All		            = 0x07FFF
	}
}
