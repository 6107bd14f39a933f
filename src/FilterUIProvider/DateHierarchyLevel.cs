#region Using directives


#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
	/// <summary>
	/// Defines the date hierarchy levels used when retrieving filter information from <see cref="MultiColumnEnumDataSource"/>.
	/// </summary>
	public enum DateHierarchyLevel
	{
		/// <summary>
		/// Default.
		/// </summary>
		Default,
		/// <summary>
		/// The date range won't be broken out into a hierarchy, i.e. only one node will represent all the 
		/// ranges and they won't be nested.
		/// </summary>
		Flat,
		/// <summary>
		/// The first level will contain the years.
		/// </summary>
		Year,
		/// <summary>
		/// The first level will contain the months and the second level within a month will contain the years.
		/// </summary>
		Month,
		/// <summary>
		/// The first level will contain the days, the second level within the each day will contain the months, and third level 
		/// within a month will contain the years.
		/// </summary>
		Day,
		/// <summary>
		/// Not currently supported.
		/// </summary>
		Hour,
		/// <summary>
		/// Not currently supported.
		/// </summary>
		Minute,
		/// <summary>
		/// Not currently supported.
		/// </summary>
		Second
	}

}
