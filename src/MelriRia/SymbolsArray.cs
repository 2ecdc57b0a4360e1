namespace MelriRia
{
	/// <summary>
	/// A result: one column of item ids a reel, the top row first.
	/// </summary>
	public class SymbolsArray
	{
		public string[][] identifiers;
	}
}
