/*
 * Checks that TemplateCollection finds templates by name and position, including after a removal.
 * Also checks the defaults of SearchItemCache and its result count once a Result is set.
 */
using FenriTor.Indexus.ObjectModel.Branches.Itinerary;
using FenriTor.Indexus.ObjectModel.SearchBase;
using Xunit;

namespace Common.Tests
{
	public class CollectionAndCacheTests
	{
		[Fact]
		public void TemplateCollectionFindsTemplatesByNameAndPosition()
		{
			TestTemplate first = new TestTemplate("First"), second = new TestTemplate("Second");
			TemplateCollection templates = new TemplateCollection();
			templates.Add(first);
			templates.Add(second);

			Assert.Same(second, templates["Second"]);
			Assert.Same(first, templates[0]);
			// An unknown name yields null rather than throwing.
			Assert.Null(templates["Unknown"]);
			Assert.Equal(1, templates.IndexOf(second));

			templates.Remove(first);
			Assert.False(templates.Contains(first));
			// Removing the first template shifts the second down to position 0.
			Assert.Same(second, templates[0]);
		}

		[Fact]
		public void SearchItemCacheCountsItsResults()
		{
			SearchItemCache item = new SearchItemCache();
			Assert.Empty(item.Merchant);
			// With no Result set, AmountOfResult is -1, not 0.
			Assert.Equal(-1, item.AmountOfResult);
			Assert.EndsWith(item.Status.ToString(), item.ToString());
			item.Merchant.Add(new TestTemplate("Merchant"));
			Assert.Single(item.Merchant);

			ItineraryResult result = new ItineraryResult();
			((System.Collections.IList)result).Add(new ItineraryResultBase());
			item.Result = result;
			// One added entry gives an AmountOfResult of 1.
			Assert.Equal(1, item.AmountOfResult);
		}
	}
}
