/*
 * Maps a symbol kind to its sprite names, taking the first entry listed for that kind.
 */
using System.Collections.Generic;

namespace MelriRia
{
	public class SymbolSpritesDefinitions
	{
		public List<SymbolSpriteNames> symbolSpriteNames = new List<SymbolSpriteNames>();

		public List<string> GetSymbolSpriteNames(OddsData.SYMBOLS symbol)
		{
			return symbolSpriteNames.Find (names => names.symbol == symbol).spriteNames;
		}
	}
}
