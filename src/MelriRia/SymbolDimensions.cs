namespace MelriRia
{
	/// <summary>
	/// An item of the machine, the symbol it shows and how many rows it stands over.
	/// </summary>
	public class SymbolDimensions
	{
		public string itemIdentifier;
		public OddsData.SYMBOLS symbolIdentifier;
		public int height = 1;
	}
}
