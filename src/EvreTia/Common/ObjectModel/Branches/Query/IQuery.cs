namespace FenriTor.Indexus.ObjectModel.Branches.Query
{
	/// <summary>
	/// Query of a search that a template retrieves information for
	/// </summary>
	public interface IQuery
	{
	}
}
