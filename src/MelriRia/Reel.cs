/*
 * Places one reel's result window from pooled symbols and adds pieces above a tall symbol that the
 * window's top cuts off. It hands every other symbol back to the pool and slides the window so its
 * bottom row stands at the reel's own position. The pool and the settings must be set first,
 * because every symbol taken or dressed uses both.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MelriRia
{
	/// <summary>
	/// One column of the machine. Its window, symbolList, runs from the top row down to the bottom
	/// one, which stands at positionToAdd; each row above it is one symbol height higher.
	/// </summary>
	public class Reel : MonoBehaviour
	{
		public int reelNumber;
		public int numberOfPopulatedSymbols;
		public float symbolWidth;
		public float symbolHeight;

		public List<Symbol> symbolList = new List<Symbol>();
		public List<Symbol> stripList = new List<Symbol>();
		// Finish a tall symbol cut at the top of the window, highest first.
		public List<Symbol> symbolsAboveStrip = new List<Symbol>();

		private SymbolsPool symbolsPool;
		private MachineSettings machineSettings;

		public Vector3 positionToAdd
		{
			get { return transform.position; }
		}

		public int getNumberOfPopulatedSymbols()
		{
			return numberOfPopulatedSymbols;
		}

		public float getSymbolWidth()
		{
			return symbolWidth;
		}

		public float getSymbolHeight()
		{
			return symbolHeight;
		}

		public void setSymbolsPool(SymbolsPool symbolsPool)
		{
			this.symbolsPool = symbolsPool;
		}

		public void setMachineSettings(MachineSettings machineSettings)
		{
			this.machineSettings = machineSettings;
		}

		/// <summary>
		/// Only rows past the current window get new symbols, each placed at its own row: with
		/// three results on an empty reel, i = 0, 1, 2 land at rows 2, 1, 0. Every row is then
		/// redressed from its item id, and an id with no dimensions fails inside showSymbol.
		/// </summary>
		public void loadResultSymbols(string[] results, Reel previousReel)
		{
			for (int i = symbolList.Count; i < results.Length; i++)
			{
				symbolList.Add (takeSymbol (results.Length - 1 - i));
			}

			for (int i = 0; i < results.Length; i++)
			{
				showSymbol (symbolList [i], machineSettings.HEIGHT_CONFIGURATION.getSymbolDimensionByItemId (results [i]));
			}
		}

		public void setTallOnStart(Reel previousReel)
		{
			foreach (Symbol symbol in symbolsAboveStrip)
			{
				symbolsPool.DestroySymbol (symbol.gameObject);
			}
			symbolsAboveStrip.Clear ();

			SymbolDimensions topDimensions = symbolList [0].dimensions;
			int topRun = 1;
			// Equal here means the same SymbolDimensions object, as the lookup by item id returns
			// it.
			while (topRun < symbolList.Count && symbolList [topRun].dimensions == topDimensions)
			{
				topRun++;
			}

			// The pieces the top tall symbol still lacks to fill a whole multiple of its height:
			// height 3 with a top run of 1 gives 2, a run of 3 gives 0, and a run of 4 gives 2. A
			// height of zero divides by zero.
			int missing = (topDimensions.height - topRun % topDimensions.height) % topDimensions.height;
			for (int i = 0; i < missing; i++)
			{
				// The rows run upward past the window, highest first: with three rows and two
				// missing, rows 4 then 3.
				Symbol symbol = takeSymbol (symbolList.Count + missing - 1 - i);
				showSymbol (symbol, topDimensions);
				symbolsAboveStrip.Add (symbol);
			}
		}

		public void removeSymbolsBelowFinal()
		{
			float bottom = symbolList [symbolList.Count - 1].transform.position.y;
			foreach (Symbol symbol in GetComponentsInChildren<Symbol> ())
			{
				if (symbol.transform.position.y < bottom)
				{
					symbolsPool.DestroySymbol (symbol.gameObject);
				}
			}
		}

		public void resetStrip()
		{
			foreach (Symbol symbol in stripList)
			{
				if (!symbolList.Contains (symbol) && !symbolsAboveStrip.Contains (symbol))
				{
					symbolsPool.DestroySymbol (symbol.gameObject);
				}
			}
			stripList.Clear ();
		}

		public void resetPositions()
		{
			// Moves the bottom row onto positionToAdd; a bottom row at y 5 on a reel at y -1 drops
			// every symbol by 6, the above-strip pieces too.
			Vector3 drop = positionToAdd - symbolList [symbolList.Count - 1].transform.position;
			foreach (Symbol symbol in symbolList)
			{
				symbol.transform.position += drop;
			}
			foreach (Symbol symbol in symbolsAboveStrip)
			{
				symbol.transform.position += drop;
			}
		}

		// A symbol from the pool, on this reel, the given number of rows above positionToAdd.
		private Symbol takeSymbol(int row)
		{
			Symbol symbol = symbolsPool.InstantiateSymbol (machineSettings.MACHINE_TAG);
			symbol.transform.position = positionToAdd + new Vector3 (0, symbolHeight * row, 0);
			symbol.transform.parent = transform;
			return symbol;
		}

		private void showSymbol(Symbol symbol, SymbolDimensions dimensions)
		{
			List<string> spriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames (dimensions.symbolIdentifier);
			symbol.setSymbol ((int)dimensions.symbolIdentifier, spriteNames, machineSettings.HEIGHT_CONFIGURATION);
			symbol.setSymbol (dimensions);
		}
	}
}
