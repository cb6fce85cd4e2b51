#region Using Directives

using System;

#endregion

namespace FenriTor.Indexus.ObjectModel.Branches.Itinerary
{
	/// <summary>
	/// One itinerary result that a template found
	/// </summary>
	[Serializable]
	public class ItineraryResultBase
	{
	}
}
