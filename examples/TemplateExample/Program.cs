/*
 * Runs one search through an example supplier template and prints what the shared cache then
 * holds. Main stores a SearchItemCache keyed by session and query Id, with the template as its
 * merchant, before it calls GetItems. GetItems registers the search, logs a request and saves one
 * result per item, and the cached search is then read back.
 */
#region Using Directives

using System;
using System.Globalization;
using System.IO;

using FenriTor.Indexus.Common.Handler;
using FenriTor.Indexus.ObjectModel.Branches.Itinerary;
using FenriTor.Indexus.ObjectModel.Branches.Query;
using FenriTor.Indexus.ObjectModel.SearchBase;

#endregion

namespace TemplateExample
{
	/// <summary>
	/// Template of an example supplier
	/// </summary>
	public class ExampleTemplate : TemplateBase
	{
		public override string Name
		{
			get
			{
				return "Example";
			}
		}

		public override void GetItems(IQuery query, int maxItems, CultureInfo cInfo, string sessionID)
		{
			this.RegisterForStartSearch(query, sessionID, "http://supplier.example/search", maxItems);
			this.SaveData("<request items=\"" + maxItems + "\" />" + Environment.NewLine, sessionID);
			for (int i = 0; i < maxItems; i++)
			{
				// Each call passes a new instance. The tests show that one instance saved twice
				// counts once, so this loop yields three results.
				this.SaveIternaryItemsToCache(new ItineraryResultBase(), query, sessionID);
			}
		}
	}

	/// <summary>
	/// Runs the example template for one search
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			AirplaneQuery query = new AirplaneQuery();
			query.Id = Guid.NewGuid();
			string session = args.Length > 0 ? args[0] : "example-session";
			string key = CacheUtil.CreateCacheKey(session, query.Id.ToString(), String.Empty);

			ExampleTemplate template = new ExampleTemplate();
			SearchItemCache search = new SearchItemCache();
			search.Key = key;
			search.Query = query;
			search.Merchant.Add(template);
			template.SaveAvailableItemSharedCache(key, search);

			// The lookup matches Name, so "Example" must stay equal to the value that property
			// returns.
			search.Merchant["Example"].GetItems(query, 3, CultureInfo.InvariantCulture, session);

			search = (SearchItemCache)template.GetAvailableItemToMemCached(key);
			Console.WriteLine("Status: " + search.Status);
			Console.WriteLine("Estimated amount: " + search.EstimatedAmount);
			Console.WriteLine("Results: " + search.AmountOfResult);
			Console.WriteLine("Log: " + Path.Combine(AppContext.BaseDirectory, "Indexus.log"));
		}
	}
}
