/*
 * Stores the dimensions of the item a symbol shows and puts the first of its sprite names on its
 * tk2dSprite. The static helper picks a random item no taller than a given number of rows.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MelriRia
{
	[RequireComponent(typeof(tk2dSprite))]
	public class Symbol : MonoBehaviour
	{
		public SymbolDimensions dimensions;

		/// <summary>
		/// A random symbol of the machine that stands over no more than maxHeight rows.
		/// </summary>
		public static SymbolDimensions getRandomSymbolWithMaxHeight(int stripIndex, int maxHeight,
			HeightConfiguration heightConfiguration)
		{
			List<SymbolDimensions> fitting = heightConfiguration.symbolDimensions.FindAll (
				dimensions => dimensions.height <= maxHeight);
			// Range excludes its upper bound, so each fitting item is equally likely; if no item
			// fits, the indexing throws.
			return fitting [Random.Range (0, fitting.Count)];
		}

		public void setSymbol(int symbolIdentifier, List<string> spriteNames, HeightConfiguration heightConfiguration)
		{
			GetComponent<tk2dSprite> ().SetSprite (spriteNames [0]);
		}

		public void setSymbol(SymbolDimensions dimensions)
		{
			this.dimensions = dimensions;
		}
	}
}
