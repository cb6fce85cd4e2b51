namespace FenriTor.Indexus.Common.Enumeration
{
	/// <summary>
	/// Status of a cached search, a new search has not begun yet
	/// </summary>
	public enum SearchStatus
	{
		/// <summary>
		/// Templates are registered for start and searching
		/// </summary>
		BeginSearching = 1
	}
}
