namespace FenriTor.Indexus.Common.IndexusInterface
{
	/// <summary>
	/// Results of a cached search
	/// </summary>
	public interface IResultCollection
	{
		/// <summary>
		/// Amount of results
		/// </summary>
		int Count { get; }
	}
}
