namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	using System;

	/// <summary>
	/// Used by the StyleSelector instance to get the string representation of an object and the type parent object.
	/// </summary>
	internal interface IStyleSelectorOwner
	{
		/// <summary>
		/// Called by the StyleSelector typeEditor to get a string representation of the object
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		string GetStringRepresentation();

		/// <summary>
		/// Called by the StyleSelector typeEditor to get a string representation of the object's
		/// Condition Type. For Example, If the object is a Condition, the string 
		/// returned could be 'Apply When This Formula Evaluates to TRUE.' All condition types can
		/// be found in the SupportsDialogs.ConditionalFormatting.ConditionType enumeration.
		/// </summary>
		/// <returns>A string representation of the object's Condition Type.</returns>
		string GetConditionType();
	}
}
