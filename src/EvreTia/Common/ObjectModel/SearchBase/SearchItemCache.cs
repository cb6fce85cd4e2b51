/*
 * Holds the state of one search as a mutable record: its key, query, merchant templates, result
 * collection, status, creation time and an estimated result amount. Most values are read and
 * written through plain properties. Merchant builds an empty collection on first read, and
 * AmountOfResult is derived from Result.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using FenriTor.Indexus.ObjectModel.Branches.Query;
using FenriTor.Indexus.Common.IndexusInterface;
using FenriTor.Indexus.Common.Enumeration;
using FenriTor.Indexus.ObjectModel.Branches.Helper;

namespace FenriTor.Indexus.ObjectModel.SearchBase
{
	[Serializable]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public class SearchItemCache : MarshalByRefObject
	{
		private string key;
		private IQuery query;
		private TemplateCollection merchant;
		private IResultCollection result;
		private SearchStatus status;
		/// <summary>
		/// Set from the local clock when the object is constructed; the TimeStamp setter can
		/// overwrite it later.
		/// </summary>
		private DateTime timeStamp = DateTime.Now;
		private int estimatedAmount;

		public string Key
		{
			[DebuggerStepThrough]
			get { return key; }
			
			[DebuggerStepThrough]
			set { key = value; }
		}
		
		public IQuery Query
		{
			[DebuggerStepThrough]
			get { return query; }
			
			[DebuggerStepThrough]
			set { query = value; }
		}

		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public TemplateCollection Merchant
		{
			// A read while the field is null stores a new empty collection, so later reads share
			// that same instance.
			[DebuggerStepThrough]
			get { if (merchant == null) merchant = new TemplateCollection(); return merchant; }
			
			[DebuggerStepThrough]
			set { merchant = value; }
		}

		public int AmountOfResult
		{
			// Returns -1 when no result collection is set, so it can be told apart from an empty
			// collection, which gives 0.
			[DebuggerStepThrough]
			get { return (this.Result == null ? -1 : this.Result.Count); }
		}

		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public IResultCollection Result
		{
			[DebuggerStepThrough]
			get { return result; }
			
			[DebuggerStepThrough]
			set { result = value; }
		}

		public SearchStatus Status
		{
			[DebuggerStepThrough]
			get { return status; }
			
			[DebuggerStepThrough]
			set { status = value; }
		}

		public DateTime TimeStamp
		{
			[DebuggerStepThrough]
			get { return timeStamp; }
			
			[DebuggerStepThrough]
			set { timeStamp = value; }
		}

		public int EstimatedAmount
		{
			[DebuggerStepThrough]
			get { return estimatedAmount; }

			[DebuggerStepThrough]
			set { estimatedAmount = value; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.Query);
			// Reading Merchant here creates an empty collection if none was set. The parts are
			// joined without separators, and a null Query or Result appends nothing.
			sb.Append(this.Merchant.ToString());
			sb.Append(this.Result);
			sb.Append(this.Status.ToString());
			return sb.ToString();
		}
	}
}
