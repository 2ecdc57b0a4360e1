/*
 * Finds an item's dimensions by item id, giving null when no entry matches, and gives the tallest
 * height, where an empty list makes Max throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelriRia
{
	public class HeightConfiguration
	{
		public List<SymbolDimensions> symbolDimensions = new List<SymbolDimensions>();

		public SymbolDimensions getSymbolDimensionByItemId(string itemId)
		{
			return symbolDimensions.Find (dimensions => dimensions.itemIdentifier == itemId);
		}

		public int getMaxSymbolHeight()
		{
			return symbolDimensions.Max (dimensions => dimensions.height);
		}
	}
}
