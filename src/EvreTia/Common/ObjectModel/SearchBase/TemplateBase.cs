#region Using Directives

using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using FenriTor.Indexus.ObjectModel.Branches.Helper;
using FenriTor.Indexus.ObjectModel.Branches.Itinerary;
using FenriTor.Indexus.Common.Handler;
using FenriTor.Indexus.Common.IndexusInterface;
using FenriTor.Indexus.Common.Enumeration;
using FenriTor.Indexus.ObjectModel.Branches.Query;

#endregion

namespace FenriTor.Indexus.ObjectModel.SearchBase
{
	/// <summary>
	/// Template base so others template must inherit
	/// </summary>
	[Serializable]
	public abstract class TemplateBase : ITemplateBase
	{
		#region Constructor

		/// <summary>
		/// to maintain default constructor for other class inherit
		/// </summary>
		protected TemplateBase()
		{
		}
		#endregion

		#region Properties	
		/// <summary>
		/// Contain template presentatin name
		/// </summary>
		public virtual string PresentationName
		{
			// The base returns null; concrete templates override these names.
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Contain name of template
		/// </summary>
		public virtual string Name
		{
			// TemplateCollection's string indexer matches templates on this value.
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Contain Qulified name of template
		/// </summary>
		public virtual string QulifiedName
		{
			get
			{
				return null;
			}
		}

		private string templateaffliliatepath;
		public virtual string TemplateAffliliatePath
		{
			get
			{
				return templateaffliliatepath;
			}
			set
			{
				templateaffliliatepath = value;
			}
		}

		private Guid templateID;
		public virtual Guid TemplateId
		{
			get
			{
				return templateID;
			}
			set
			{
				templateID = value;
			}
		}

		private Guid merchantID;
		public virtual Guid MerchantId
		{
			get
			{
				return merchantID;
			}
			set
			{
				merchantID = value;
			}
		}

		#endregion

		#region Method
		/// <summary>
		/// This method must be override in child object for the child template
		/// to retrieve information as requested by DataManager .cs
		/// </summary>
		/// <param name="query">Query requested to retrieve information</param>
		/// <param name="maxItems">Amount of information to be retrieved</param>
		[SuppressMessage("Microsoft.Naming", "CA1706:ShortAcronymsShouldBeUppercase", MessageId = "3#")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Exception.#ctor(System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.NotImplementedException.#ctor(System.String)")]
		public virtual void GetItems(IQuery query, int maxItems, CultureInfo cInfo, string sessionID)
		{
			// The base throws, so a template that does not override this fails when it is called.
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		/// <summary>
		/// This method must be override in child object for the child template
		/// to retrieve information as requested by DataManager .cs
		/// </summary>
		/// <param name="content">document to be extracted</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.NotImplementedException.#ctor(System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Exception.#ctor(System.String)")]
		public virtual void ExtractItems(string content, string currentSessionKey)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		/// <summary>
		/// Register searching, used for searchresult. THIS MUST BE CALLED FIRST BEFORE GENERATE FURTHER STEPS
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void RegisterForStartSearch(IQuery query, string sessionKey, string templateUrl, int amount)
		{
			if (query == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			if (sessionKey == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			if (templateUrl == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			// Only zero is rejected; any other count, including a negative one, is accepted.
			if (amount == 0)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			SearchItemCache searchItem;
			// Locks on the type, so every TemplateBase instance in the process runs its cache
			// read-modify-write one at a time. Without it, two templates registering for the same
			// search could lose an EstimatedAmount increment.
			lock (typeof(TemplateBase))
			{
				// The query must be an AirplaneQuery, or the cast throws. This key must match the
				// one built in SaveIternaryItemsToCache, or results land in a different entry.
				string cacheKey = CacheUtil.CreateCacheKey(sessionKey, ((AirplaneQuery)query).Id.ToString(), String.Empty);
				searchItem = CacheUtil.Get(cacheKey) as SearchItemCache;
			
					// No entry is created here. If nothing is cached under the key yet, the call
					// does nothing.
					if (searchItem != null)
					{
						if (searchItem.Status != SearchStatus.BeginSearching)
						{
							searchItem.Status = SearchStatus.BeginSearching;
						}

						// Amounts add up across templates: registering 20 and then 30 gives 50.
						searchItem.EstimatedAmount += amount;
						
						// Stores the updated entry again under the same key with the configured
						// MaxTimeCacheSearchResult lifetime.
						CacheUtil.Add(cacheKey, searchItem, ConfigHandler.GetDoubleValueFromConfigByKey("MaxTimeCacheSearchResult"));
					}
				}
		}

		/// <summary>
		/// Add a record to shared available item memecached
		/// </summary>
		/// <param name="key">Cache key</param>
		/// <param name="item">Item to be cached</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveAvailableItemSharedCache(string key, SearchItemCache item)
		{
			// Uses the same configured lifetime as the search updates.
			CacheUtil.Add(key, item, ConfigHandler.GetDoubleValueFromConfigByKey("MaxTimeCacheSearchResult"));
		}

		/// <summary>
		/// Retrieve Shared Memory
		/// </summary>
		/// <param name="key">Cache key</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public object GetAvailableItemToMemCached(string key)
		{
			return CacheUtil.Get(key);
		}

		/// <summary>
		/// Save searching result to shared cache
		/// </summary>
		/// <param name="result">Itinerary result to be added</param>
		/// <param name="query">Query of the search</param>
		[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "arr")]
		[SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveIternaryItemsToCache(ItineraryResultBase result, IQuery query, string sessionKey)
		{
			if (result == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			if (query == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			if (sessionKey == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			SearchItemCache searchItem;
			lock (typeof(TemplateBase))
			{
				// Same key format as RegisterForStartSearch; the query must be an AirplaneQuery.
				string cacheKey = CacheUtil.CreateCacheKey(sessionKey, ((AirplaneQuery)query).Id.ToString(), String.Empty);
				searchItem = CacheUtil.Get(cacheKey) as SearchItemCache;
			
				// As in RegisterForStartSearch, nothing is saved when no entry exists under the
				// key.
				if (searchItem != null)
				{
					// The first result creates an ItineraryResult. Later results are appended only
					// when IternaryResult.Contains finds no match, so saving the same itinerary
					// twice keeps one copy. An existing Result must be an ItineraryResult, or the
					// cast throws.
					if (searchItem.Result == null)
					{
						searchItem.Result = new ItineraryResult();
						((IList)searchItem.Result).Add(result);
					}
				else
				{
				   // Include result only if result is not exist
					if (IternaryResult.Contains((ItineraryResult)(searchItem.Result), result) == false)
					{
						((IList)searchItem.Result).Add(result);
					}
				}


					// Written back inside the lock, so the next caller reads the list with this
					// result in it.
					CacheUtil.Add(cacheKey, searchItem, ConfigHandler.GetDoubleValueFromConfigByKey("MaxTimeCacheSearchResult"));
				}
			}
		}

		/// <summary>
		/// Save error informatin to disk that provide by generic exception
		/// </summary>
		/// <param name="fileName">File name yang menyebapakan error</param>
		/// <param name="ex">Generic Exception</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveError(string fileName, Exception ex)
		{
			if (ex == null)
			{
				throw new ArgumentNullException("An externally visible method dereferences one of its reference arguments without verifying whether that argument is null (Nothing in Visual Basic).");
			}
			LogHandler.Error(fileName, ex);
		}

		/// <summary>
		/// Save error informatin to disk that inherit from inherit
		/// </summary>
		/// <param name="message">Pesan</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveError(string message)
		{
			LogHandler.Error(message);
		}

		/// <summary>
		/// Save error informatin to disk that inherit from inherit
		/// </summary>
		/// <param name="fileName">File name yang menyebapakan error</param>
		/// <param name="message">Pesan</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveError(string message, string fileName)
		{
			// The message parameter comes first, but the text is logged as "fileName; message".
			LogHandler.Error(fileName + "; " + message);
		}

		/// <summary>
		/// Saving the exception to disk including the argument 
		/// </summary>
		/// <param name="fileName">File name yang menyebapakan error</param>
		/// <param name="ex">Generic Exception</param>
		/// <param name="additionalInfo">Additional information</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveError(string fileName, Exception ex, string additionalInfo)
		{
			// A null exception is replaced, so LogHandler still gets an exception object and the
			// entry is written.
			if (ex == null) ex = new Exception("Excpetion == null");
			LogHandler.Error(fileName + "; " + additionalInfo , ex);
		}

		/// <summary>
		/// Saving the xml request string from suppliers
		/// </summary>
		/// <param name="data">Payload String that represent xml request</param>
		/// <param name="session">Session information</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveData(string data, string session)
		{
			if (data == null)
			{
				// These checks only log. The method does not return and goes on to the tracking
				// step.
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
			}

			if (session == null)
			{
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
			}

			// Request data is written only when TemplateXmlLogging is configured as exactly 1.
			if (ConfigHandler.GetIntValueFromConfigByKey("TemplateXmlLogging") == 1)
			{
				LogHandler.Tracking(Environment.NewLine + "------- START REQUEST DATA -------" + Environment.NewLine + "Session ID: " + session + Environment.NewLine + data + "------- END REQUEST DATA -------");							
			}	
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public void SaveData(string data)
		{
			if (data == null)
			{
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
			}
			// Logged with an empty session id.
			this.SaveData(data, String.Empty);
		}

		/// <summary>
		/// Saving the xml request string from suppliers
		/// </summary>
		/// <param name="xmlDoc">XmlDocument</param>
		/// <param name="session">Session information</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveData(XmlDocument xmlDoc, string session)
		{
			if (xmlDoc == null)
			{
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
				// Returns here because reading OuterXml would dereference the null document.
				return;
			}
			
			if (xmlDoc.OuterXml == null)
			{
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
			}

			// The setting is checked here and again in SaveData(string, string). Both checks must
			// pass for anything to be written.
			if (ConfigHandler.GetIntValueFromConfigByKey("TemplateXmlLogging") == 1)
				this.SaveData(xmlDoc.OuterXml, session);
		}

		/// <summary>
		/// Saving the xml request string from suppliers
		/// </summary>
		/// <param name="xmlDoc">XmlDocument</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public void SaveData(XmlDocument xmlDoc)
		{
			if (xmlDoc == null)
			{
				LogHandler.Fatal("Cannot save data to log because XmlDocument is NULL" + MethodInfo.GetCurrentMethod().ToString());
				return;
			}

			if (ConfigHandler.GetIntValueFromConfigByKey("TemplateXmlLogging") == 1)
			{			
				this.SaveData(xmlDoc.OuterXml, String.Empty);
			}
		}

		#endregion
	}
}
