namespace FenriTor.Indexus.Common.IndexusInterface
{
	/// <summary>
	/// Template that retrieves information from a supplier
	/// </summary>
	public interface ITemplateBase
	{
	}
}
