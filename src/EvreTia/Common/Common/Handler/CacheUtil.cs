#region Using Directives

using System;
using System.Runtime.Caching;

#endregion

namespace FenriTor.Indexus.Common.Handler
{
	/// <summary>
	/// Shared search cache of the running program
	/// </summary>
	public static class CacheUtil
	{
		/// <summary>
		/// Create one cache key of its parts
		/// </summary>
		/// <param name="session">Session key</param>
		/// <param name="id">Id of the query</param>
		/// <param name="suffix">Further part of the key</param>
		public static string CreateCacheKey(string session, string id, string suffix)
		{
			// Empty parts still get their separator: "s", "id", "" gives "s_id_".
			return String.Join("_", session, id, suffix);
		}

		/// <summary>
		/// Retrieve the item cached under the key, null when there is none or it is expired
		/// </summary>
		/// <param name="key">Cache key</param>
		public static object Get(string key)
		{
			// Returns null for a missing or expired key; a null key throws.
			return MemoryCache.Default.Get(key);
		}

		/// <summary>
		/// Cache the item under the key, replacing what is there
		/// </summary>
		/// <param name="key">Cache key</param>
		/// <param name="item">Item to be cached</param>
		/// <param name="minutes">Minutes the item lives</param>
		public static void Add(string key, object item, double minutes)
		{
			// Expiry is absolute from this call, and reading the item does not extend it.
			MemoryCache.Default.Set(key, item, DateTimeOffset.Now.AddMinutes(minutes));
		}
	}
}
