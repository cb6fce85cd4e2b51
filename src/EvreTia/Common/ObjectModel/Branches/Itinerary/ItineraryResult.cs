#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;

using FenriTor.Indexus.Common.IndexusInterface;

#endregion

namespace FenriTor.Indexus.ObjectModel.Branches.Itinerary
{
	/// <summary>
	/// Itinerary results of a cached search
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
	public class ItineraryResult : System.Collections.CollectionBase, IResultCollection
	{
	}
}
