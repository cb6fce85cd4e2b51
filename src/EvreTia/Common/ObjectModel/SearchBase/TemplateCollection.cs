/*
 * A typed list of TemplateBase items built on CollectionBase, whose inner List does the storing.
 * Each member forwards to that list or casts what it returns. The string indexer finds a template
 * by its Name.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using FenriTor.Indexus.Common.Handler;

#endregion

namespace FenriTor.Indexus.ObjectModel.SearchBase
{
	/// <summary>
	/// Summary description for TemplateCollection.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface")]
	public class TemplateCollection : System.Collections.CollectionBase
	{
		public int Add(TemplateBase item)
		{
			return List.Add(item);
		}

		public void Remove(TemplateBase item)
		{
			List.Remove(item);
		}

		public bool Contains(TemplateBase item)
		{
			return List.Contains(item);
		}

		public int IndexOf(TemplateBase item)
		{
			return List.IndexOf( item );
		}

		public void CopyTo(TemplateBase[] array, int index)
		{
			List.CopyTo(array, index);
		}
		
		public TemplateBase this[int index]
		{
			get
			{
				return (TemplateBase)List[index];
			}
		}

		public TemplateBase this[string name]
		{
			get
			{
				// Scans in insertion order and returns the first template whose Name equals name
				// under the culture-sensitive CompareTo. It returns null if none matches, and
				// every template it reaches must have a non-null Name.
				foreach (TemplateBase template in this)
					if (0 == template.Name.CompareTo(name))
						return template;
				
				return null;
			}
		}

	}
}
