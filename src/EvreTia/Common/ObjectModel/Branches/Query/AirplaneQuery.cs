#region Using Directives

using System;

#endregion

namespace FenriTor.Indexus.ObjectModel.Branches.Query
{
	/// <summary>
	/// Query of an airplane search, its Id is part of the search cache key
	/// </summary>
	[Serializable]
	public class AirplaneQuery : IQuery
	{
		/// <summary>
		/// Queries left without an Id all share one default and so one cache key.
		/// </summary>
		private Guid id;

		/// <summary>
		/// Contain id of the search
		/// </summary>
		public Guid Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
	}
}
