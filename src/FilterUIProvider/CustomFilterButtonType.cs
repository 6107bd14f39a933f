#region Using directives 

using System;

#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{

	/// <summary>
	/// Enum representing the operator type, the user entered 
	/// value or the action button type when a <see cref="UserValueMenuTool"/> is clicked upon.
	/// </summary>
	internal enum CustomFilterButtonType
	{
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Equals'.
		/// </summary>
		Equals = 0,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Does Not Equal'.
		/// </summary>
		DoesNotEqual = 1,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Begins With'.
		/// </summary>
		BeginsWith = 10,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Ends With'.
		/// </summary>
		EndsWith = 12,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Contains'.
		/// </summary>
		Contains = 14,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Does Not Contain'.
		/// </summary>
		DoesNotContain = 15,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Before'.
		/// </summary>
		Before    = 2,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'After'.
		/// </summary>
		After     = 4,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Greater Than'.
		/// </summary>
		GreaterThan = 4,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Greater Than Or Equal To'.
		/// </summary>
		GreaterThanOrEqualTo = 5,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Less Than'.
		/// </summary>
		LessThan = 2,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Less Than Or Equal To'.
		/// </summary>
		LessThanOrEqualTo = 3,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Custom'.
		/// </summary>
		Custom   = 16,
		
		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> is set to work with <see cref="filterLogicalOperator"/>
		/// <seealso cref="FilterComparisonOperatorEntryControl"/>
		/// </summary>
		None     = 17,

		/// <summary>
		/// Indicates that user chooses clear filter options.
		/// </summary>
		ClearFilters = 18,

		/// <summary>
		/// Indicates that the <see cref="CustomFilterConditionValuePair.ComparisonOperator"/> property of
		/// a <see cref="FilterConditionValuePair"/> equal to 'Between'.
		/// </summary>
		Between = 19,
	}

	
}
