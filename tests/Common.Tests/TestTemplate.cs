using FenriTor.Indexus.ObjectModel.SearchBase;

namespace Common.Tests
{
	/// <summary>
	/// Template of the tests' own, as a supplier template derives it
	/// </summary>
	public class TestTemplate : TemplateBase
	{
		private readonly string name;

		public TestTemplate(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Templates are found by this Name in the string indexer of TemplateCollection.
		/// </summary>
		public override string Name
		{
			get { return name; }
		}
	}
}
