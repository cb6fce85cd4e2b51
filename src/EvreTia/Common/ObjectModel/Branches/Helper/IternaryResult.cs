#region Using Directives

using System.Collections;

using FenriTor.Indexus.ObjectModel.Branches.Itinerary;

#endregion

namespace FenriTor.Indexus.ObjectModel.Branches.Helper
{
	/// <summary>
	/// Helper for itinerary results
	/// </summary>
	public static class IternaryResult
	{
		/// <summary>
		/// Check whether the result is already in the results
		/// </summary>
		/// <param name="results">Results of the search</param>
		/// <param name="result">Result to be looked for</param>
		public static bool Contains(ItineraryResult results, ItineraryResultBase result)
		{
			// CollectionBase exposes Contains only through IList; it uses Equals, which for
			// ItineraryResultBase compares references.
			return ((IList)results).Contains(result);
		}
	}
}
