/*
 * Tests TemplateBase against the process-wide memory cache: registering for a search, saving and
 * reading cache items, adding each result once, and writing errors and data to the log file. Each
 * test that needs a cached search stores one first through StartSearch, since registering for a
 * search that is not cached leaves it absent. xUnit builds a new instance for each test, so each
 * test gets its own query Id and thus its own cache key.
 */
using System;
using System.IO;
using System.Xml;
using FenriTor.Indexus.Common.Enumeration;
using FenriTor.Indexus.Common.Handler;
using FenriTor.Indexus.ObjectModel.Branches.Itinerary;
using FenriTor.Indexus.ObjectModel.Branches.Query;
using FenriTor.Indexus.ObjectModel.SearchBase;
using Xunit;

namespace Common.Tests
{
	public class TemplateBaseTests
	{
		private const string Session = "session";
		private readonly TestTemplate template = new TestTemplate("Test");
		private readonly AirplaneQuery query = new AirplaneQuery { Id = Guid.NewGuid() };
		private readonly string key;

		public TemplateBaseTests()
		{
			// Built the same way as in the example program, so the empty suffix leaves the key
			// ending in an underscore.
			key = CacheUtil.CreateCacheKey(Session, query.Id.ToString(), String.Empty);
		}

		private SearchItemCache CachedSearch()
		{
			return (SearchItemCache)template.GetAvailableItemToMemCached(key);
		}

		private void StartSearch()
		{
			template.SaveAvailableItemSharedCache(key, new SearchItemCache { Query = query });
		}

		[Fact]
		public void RegisterForStartSearchBeginsTheCachedSearchAndAddsEachAmount()
		{
			StartSearch();
			template.RegisterForStartSearch(query, Session, "url", 3);
			template.RegisterForStartSearch(query, Session, "url", 4);

			Assert.Equal(SearchStatus.BeginSearching, CachedSearch().Status);
			// Amounts add up across registrations: 3 then 4 gives 7.
			Assert.Equal(7, CachedSearch().EstimatedAmount);
		}

		[Fact]
		public void RegisterForStartSearchLeavesAnUnknownSearchAbsent()
		{
			template.RegisterForStartSearch(query, Session, "url", 3);
			Assert.Null(CachedSearch());
		}

		[Fact]
		public void RegisterForStartSearchRejectsMissingArguments()
		{
			Assert.Throws<ArgumentNullException>(() => template.RegisterForStartSearch(null, Session, "url", 1));
			Assert.Throws<ArgumentNullException>(() => template.RegisterForStartSearch(query, null, "url", 1));
			Assert.Throws<ArgumentNullException>(() => template.RegisterForStartSearch(query, Session, null, 1));
			// An amount of 0 is rejected with the same exception type as a null argument.
			Assert.Throws<ArgumentNullException>(() => template.RegisterForStartSearch(query, Session, "url", 0));
		}

		[Fact]
		public void SharedCacheGivesTheSavedItemBack()
		{
			SearchItemCache item = new SearchItemCache();
			template.SaveAvailableItemSharedCache("saved", item);

			Assert.Same(item, template.GetAvailableItemToMemCached("saved"));
			Assert.Null(template.GetAvailableItemToMemCached("unknown"));
		}

		[Fact]
		public void SaveIternaryItemsToCacheAddsEachResultOnce()
		{
			ItineraryResultBase first = new ItineraryResultBase(), second = new ItineraryResultBase();
			StartSearch();
			template.SaveIternaryItemsToCache(first, query, Session);
			Assert.Equal(1, CachedSearch().AmountOfResult);

			// Saving the same instance again leaves the count at 1; only the second, distinct
			// instance raises it to 2.
			template.SaveIternaryItemsToCache(first, query, Session);
			template.SaveIternaryItemsToCache(second, query, Session);
			Assert.Equal(2, CachedSearch().AmountOfResult);

			Assert.Throws<ArgumentNullException>(() => template.SaveIternaryItemsToCache(null, query, Session));
			Assert.Throws<ArgumentNullException>(() => template.SaveIternaryItemsToCache(first, null, Session));
			Assert.Throws<ArgumentNullException>(() => template.SaveIternaryItemsToCache(first, query, null));
		}

		[Fact]
		public void SaveErrorAndSaveDataWriteToTheLog()
		{
			string mark = Guid.NewGuid().ToString();
			template.SaveError("error " + mark, new InvalidOperationException("cause " + mark));
			XmlDocument request = new XmlDocument();
			request.LoadXml("<request>" + mark + "</request>");
			template.SaveData(request, "session " + mark);
			// A null document, with or without a session, must not throw.
			template.SaveData((XmlDocument)null, Session);
			template.SaveData((XmlDocument)null);

			// The log is kept in the base directory and appended to, so the random mark keeps this
			// run's lines apart from earlier ones.
			string log = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Indexus.log"));
			Assert.Contains("error " + mark, log);
			Assert.Contains("cause " + mark, log);
			Assert.Contains("<request>" + mark + "</request>", log);
			Assert.Contains("Session ID: session " + mark, log);
		}
	}
}
