/*
 * Drives the slot machine's reel columns. Construct collects every Reel in the scene, sizes one
 * shared SymbolsPool from the table dimensions, hands that pool and the settings to each reel, and
 * sorts the reels by reelNumber. A result grid is stored by showSymbols or loadSymbols, and it
 * must be in place before populateAllStrips. For each reel, populateAllStrips builds a logical
 * strip of symbols, places pooled Symbol objects above and below the current ones, and then has
 * the reel load its results. The V1 path is used when every symbol is one cell tall; the V2 path
 * completes taller symbols cut at either edge of the strip.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace MelriRia
{
	public class ReelSystem : MonoBehaviour
	{
		/// <summary>
		/// After Construct this list is in ascending reelNumber order, and every column index used
		/// in this class indexes into it.
		/// </summary>
		public List<Reel> reelsList = new List<Reel>();
		public static readonly int symbolsGeneratedPerFrame = 1;
			
		private MachineTableDimensions mtd;
		private MachineType machineType;
		private bool jackpotOnBoard;
		private string machineTag;
		private SymbolsPool symbolPool;
		private List<int> symbolsOddsList;
		private SymbolsArray symbolsToShow;
		private MachineSettings machineSettings;
		private HeightConfiguration heightConfiguration;

		public int numberOfReels
		{
			get { return reelsList.Count; }
		}

		/// <summary>
		/// Read from the first reel only, so the List indexer throws ArgumentOutOfRangeException if
		/// this is called before Construct has added reels.
		/// </summary>
		public float symbolWidth 
		{
			get { return reelsList[0].getSymbolWidth (); }
		}

		public int getPopulatedSymbolsForReel(int reelNumber){
			return reelsList [reelNumber].getNumberOfPopulatedSymbols ();
		}


		public float symbolHeight
		{
			get { return reelsList[0].getSymbolHeight (); }
		}
			
		/// <summary>
		/// Counts the reel's symbolList, which both strip builders treat as the symbols still in
		/// the reel.
		/// </summary>
		public int getNumOfSymbolsInReel(int reelIndex)
		{
			return reelsList [reelIndex].symbolList.Count;
		}

		public void Construct (MachineSettings machineSettings)
		{
			heightConfiguration = machineSettings.HEIGHT_CONFIGURATION;
			machineType = machineSettings.MACHINE_TYPE;
			machineTag = machineSettings.MACHINE_TAG;
			mtd = machineSettings.GetMachineTableDimensions ();
			jackpotOnBoard = machineSettings.JACKPOT_CONFIGURATION.hasJackpot;
			symbolsOddsList = machineSettings.SYMBOL_ODDS_LIST;
			this.machineSettings = machineSettings;
			// The order of the returned array is not tied to reelNumber; the reels are sorted only
			// at the end of Construct.
			var reelArray =  FindObjectsOfType (typeof(Reel)) as Reel[];

			// Pool size is the sum, over columns, of the row count plus that reel's populated
			// symbols. For example, 5 columns of 3 rows with 20 populated each give 5 × 23 = 115.
			// The loop reads reelArray by column index, so the scene needs at least numOfColumns
			// reels.
			int symbolsAmounts = 0;
			for (int i = 0; i < mtd.numOfColumns; i++){ 
				int populatedSymbols = reelArray [i].getNumberOfPopulatedSymbols ();
				symbolsAmounts += mtd.numOfRows + populatedSymbols;
			}
				
			// The pool is created here and shared by every reel, so Construct must run before any
			// populate or InstantiateSymbol call.
			symbolPool = gameObject.AddComponent<SymbolsPool> ();
			symbolPool.Construct (machineTag, symbolsAmounts);

			for (int reelNumber = 0; reelNumber < reelArray.Length; reelNumber++)
			{
				reelsList.Add (reelArray [reelNumber]);
				reelArray [reelNumber].setSymbolsPool (symbolPool);
				reelArray [reelNumber].setMachineSettings (machineSettings);
			}

			mtd = machineSettings.GetMachineTableDimensions ();

			// The subtraction comparator sorts by ascending reelNumber, so reelsList[i] is column
			// i for showSymbols and the populate methods.
			reelsList.Sort (delegate(Reel firstValue, Reel secondValue) {
				return firstValue.reelNumber - secondValue.reelNumber;
			});
		}

		/// <summary>
		/// Each column's results are loaded together with the reel to its left (null for column 0),
		/// so columns are handled from left to right.
		/// </summary>
		public void showSymbols(SymbolsArray symbolsToShow)
		{
			this.symbolsToShow = symbolsToShow;

			for (int i = 0; i < mtd.numOfColumns; i++) 
			{
				Reel reelToUse = reelsList [i];
				Reel previousReel = null;
				if (0 < i) 
				{
					previousReel = reelsList[i - 1];
				}
				reelToUse.loadResultSymbols (this.symbolsToShow.identifiers[i], previousReel);
				reelToUse.setTallOnStart (previousReel);
			}
		}

		/// <summary>
		/// This only stores the grid. The populate methods read it, so this method or showSymbols
		/// must run before populateAllStrips.
		/// </summary>
		public void loadSymbols(SymbolsArray symbolsToLoad)
		{
			symbolsToShow = symbolsToLoad;
		}

		public Symbol InstantiateSymbol(string resourceRequestTag)
		{
			return symbolPool.InstantiateSymbol (resourceRequestTag);
		}

		public void DestroySymbol(GameObject symbolObject)
		{
			symbolPool.DestroySymbol (symbolObject);
		}

		/// <summary>
		/// Builds the identifiers placed above the reel's current symbols by populateStripV1. The
		/// result has numOfAddedSymbols + 1 − originalStripCount slots; for example, 10 added with
		/// 3 on the reel gives 8. The last slot is the topmost symbol, and lower indexes sit lower
		/// on the reel.
		/// </summary>
		public string[] populateLogicStrip(int stripIndex

			, int numOfAddedSymbols, string[] results)
		{
			numOfAddedSymbols++;

			int originalStripCount = getNumOfSymbolsInReel(stripIndex);

			numOfAddedSymbols -= originalStripCount;

			string[] weightedResults = new string[numOfAddedSymbols];

			int counter = 1;

			//  symbols to add from the top

			string resultItemId = results [originalStripCount - 1];

			int resultHeight = heightConfiguration.getSymbolDimensionByItemId (resultItemId).height;

			// Measures the run of equal identifiers at the end of results, so that a tall symbol
			// cut by the edge can be completed.
			for (int i = results.Length - 2; i >= 0; i--)
			{
				if (results [i] == results [i + 1])
				{
					counter++;
				} else
				{
					break;
				}
			}
				
			int symbolCounter = 0;

			// Repeats the result symbol until the run length is a multiple of its height, filling
			// from slot length − 2 downward. For example, height 3 with a run of 1 writes two
			// copies.
			for (; counter % resultHeight != 0; counter++) 
			{
				weightedResults [numOfAddedSymbols - 2 - symbolCounter] = resultItemId;
				symbolCounter++;
			}

			//Symbols to add from the bottom

			int maxSymbolHeight = heightConfiguration.getMaxSymbolHeight ();

			// Fills the remaining slots downward with random symbols, each covering up to its
			// height in cells. The height cap is 1 for the lowest maxSymbolHeight slots and
			// otherwise the number of slots left (i + 1).
			for (int i = numOfAddedSymbols - symbolCounter - 2; 0 <= i; )
			{
				
				SymbolDimensions symbolDimension = null;

				if ( i < maxSymbolHeight)
				{
					symbolDimension = Symbol.getRandomSymbolWithMaxHeight (stripIndex, 1,
						machineSettings.HEIGHT_CONFIGURATION);
				} else
				{
					symbolDimension = Symbol.getRandomSymbolWithMaxHeight (stripIndex, i + 1,
						machineSettings.HEIGHT_CONFIGURATION);
				}
					
				string itemId = symbolDimension.itemIdentifier;
				for (int j = symbolDimension.height; i >= 0 && j > 0; i--, j--) 
				{
					weightedResults [i] = itemId;
				}
			}

			//Symbols to add at the top

			string itemIdOfLowerMostItem = null;
			int numOfSymbolsWithSameId = 0;

			// When the loop ends, itemIdOfLowerMostItem is the identifier at results[0], and the
			// count is the length of the run that ends there.
			for(int i = originalStripCount - 1; i >= 0; i--)
			{
				if (itemIdOfLowerMostItem == results [i])
				{
					numOfSymbolsWithSameId++;
				} else
				{
					numOfSymbolsWithSameId = 1;
					itemIdOfLowerMostItem = results [i];
				}
			}

			SymbolDimensions symbolDimensionLower = heightConfiguration.getSymbolDimensionByItemId (itemIdOfLowerMostItem);

			// If that run is complete, the top slot takes any one-cell symbol; if not, the same
			// symbol continues into the top slot.
			if (numOfSymbolsWithSameId % symbolDimensionLower.height == 0) 
			{
				weightedResults[numOfAddedSymbols - 1] =  Symbol.getRandomSymbolWithMaxHeight (stripIndex, 1, 
					machineSettings.HEIGHT_CONFIGURATION).itemIdentifier;
			} else 
			{
				weightedResults [numOfAddedSymbols - 1] = itemIdOfLowerMostItem;
			}

			return weightedResults;
		}
			
		public void populateAllStrips()
		{
			for (int i = 0; i < reelsList.Count; i++) 
			{
				populateStrip (i, getPopulatedSymbolsForReel(i));
			}
		}

		/// <summary>
		/// Moves the reel's current symbols up by numOfAddedSymbols cells, then places one top
		/// symbol above them and numOfAddedSymbols symbols below. With 10 added and 3 on the reel,
		/// i = 1..7 take weighted slots 6..0 and i = 8..10 copy symbolList[0..2], so the lowest
		/// cells repeat the reel's current symbols.
		/// </summary>
		public void populateStripV1(int stripIndex, int numOfAddedSymbols)
		{
			Reel reelToPopulate = reelsList [stripIndex];
			Reel previousStripReel = null;
			if (0 < stripIndex) 
			{
				previousStripReel = reelsList [stripIndex - 1];
			}

			int originalStripCount = getNumOfSymbolsInReel(stripIndex);
			string[] results = this.symbolsToShow.identifiers [stripIndex];
			string[] weightedResults;

			Vector3 positionToAdd = reelToPopulate.positionToAdd;
			float symbolHeight = reelToPopulate.getSymbolHeight ();

			for (int i = 0; i < originalStripCount; i++) 
			{
				reelToPopulate.symbolList [i].gameObject.transform.position += new Vector3 (
					0, symbolHeight * numOfAddedSymbols, 0);

				// Originals are added only while stripList holds fewer than originalStripCount
				// entries, so repeated calls stop adding them once that count is reached.
				if (reelToPopulate.stripList.Count < originalStripCount) 
				{
					reelToPopulate.stripList.Add (reelToPopulate.symbolList [i]);
				}
			}

			// With zero to add, only the zero shift above and the final results load happen.
			if (0 != numOfAddedSymbols) 
			{
				weightedResults = populateLogicStrip (stripIndex,numOfAddedSymbols, results);

				Symbol currentSymbolFetched = symbolPool.InstantiateSymbol (machineTag);
				GameObject currentSymbolObject = currentSymbolFetched.gameObject;

				// The top symbol sits one cell above the highest shifted original and takes the
				// last weighted slot.
				currentSymbolObject.transform.position = new Vector3 (positionToAdd.x,
					positionToAdd.y + symbolHeight * (numOfAddedSymbols + originalStripCount),
					positionToAdd.z);
				currentSymbolObject.transform.parent = reelToPopulate.transform;
				SymbolDimensions symbolDimensions = heightConfiguration.getSymbolDimensionByItemId (weightedResults [weightedResults.Length-1]);
				List<string> spriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames (symbolDimensions.symbolIdentifier);
				currentSymbolFetched.setSymbol ((int)symbolDimensions.symbolIdentifier, spriteNames, machineSettings.HEIGHT_CONFIGURATION);
				currentSymbolFetched.setSymbol (symbolDimensions);
				reelToPopulate.stripList.Add (currentSymbolFetched);

				for (int i = 1; i <= numOfAddedSymbols; i++) 
				{
					currentSymbolFetched = symbolPool.InstantiateSymbol (machineTag);
					currentSymbolObject = currentSymbolFetched.gameObject;

					currentSymbolObject.transform.position = new Vector3 (positionToAdd.x,
						positionToAdd.y + symbolHeight * (numOfAddedSymbols - i),
						positionToAdd.z);
					currentSymbolObject.transform.parent = reelToPopulate.transform;

					if (i + originalStripCount <= numOfAddedSymbols) 
					{	
						symbolDimensions = heightConfiguration.getSymbolDimensionByItemId (weightedResults [numOfAddedSymbols - originalStripCount - i]);
						spriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames (symbolDimensions.symbolIdentifier);
						currentSymbolFetched.setSymbol ((int)symbolDimensions.symbolIdentifier, spriteNames, machineSettings.HEIGHT_CONFIGURATION);
						currentSymbolFetched.setSymbol (symbolDimensions);
					} else 
					{
						int indexOfAlreadyAssignedSymbol = i + originalStripCount - numOfAddedSymbols - 1;
						symbolDimensions = reelToPopulate.symbolList [indexOfAlreadyAssignedSymbol].dimensions;
						spriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames (symbolDimensions.symbolIdentifier);
						currentSymbolFetched.setSymbol ((int)symbolDimensions.symbolIdentifier, spriteNames, machineSettings.HEIGHT_CONFIGURATION);
						currentSymbolFetched.setSymbol (symbolDimensions);
					}
					reelToPopulate.stripList.Add (currentSymbolFetched);
				}
			}

			// Runs whether or not symbols were added, passing the reel to the left (null for the
			// first column).
			reelToPopulate.loadResultSymbols (results, previousStripReel);
		}

		/// <summary>
		/// Any symbol taller than one cell sends the strip through V2.
		/// </summary>
		public void populateStrip(int stripIndex, int numOfAddedSymbols)
		{
			int maxSymbolHeight = heightConfiguration.getMaxSymbolHeight ();
			if (1 < maxSymbolHeight) 
			{
				
				populateStripV2 (stripIndex, numOfAddedSymbols);
			} else 
			{
				populateStripV1 (stripIndex, numOfAddedSymbols);
			}
		}

		/// <summary>
		/// In stripList order, this adds numOfSymbolsAddedOnTop new symbols above the shifted
		/// current ones, then the current symbols, then numOfSymbolsAddedOnBottom new symbols, then
		/// copies of the current symbols in the lowest cells.
		/// </summary>
		public void populateStripV2(int stripIndex, int numOfAddedSymbols)
		{
			Reel reelToPopulate = reelsList [stripIndex];
			Reel previousStripReel = null;

			if (0 < stripIndex) 
			{
				previousStripReel = reelsList [stripIndex - 1];
			}

			int originalStripCount = getNumOfSymbolsInReel(stripIndex);
			string[] results = this.symbolsToShow.identifiers [stripIndex];
			SymbolDimensions[] weightedResults;

			Vector3 positionToAdd = reelToPopulate.positionToAdd;
			float symbolHeight = reelToPopulate.getSymbolHeight ();

			if (0 != numOfAddedSymbols) 
			{
				// Leaves enough cells above the reel to finish a symbol of the maximum height, and
				// never fewer than 1.
				int numOfSymbolsAddedOnTop = heightConfiguration.getMaxSymbolHeight () - 1;

				if (numOfSymbolsAddedOnTop < 1) 
				{
					numOfSymbolsAddedOnTop = 1;
				}

				Symbol currentSymbolFetched = null;
				GameObject currentSymbolObject = null;
				SymbolDimensions currentSymbolDimension = null;
				List<string> currentSpriteNames = null;

				// Reads symbolsAboveStrip before it is cleared. For example, 20 added with 3
				// current and 2 above gives 15 bottom cells.
				int numOfSymbolsAddedOnBottom = numOfAddedSymbols - reelToPopulate.symbolList.Count - reelToPopulate.symbolsAboveStrip.Count;

				weightedResults = populateLogicStripV2 (stripIndex, numOfSymbolsAddedOnBottom, numOfSymbolsAddedOnTop, results);

				// Cleared so that it ends up holding only the top symbols placed by this call.
				reelToPopulate.symbolsAboveStrip.Clear ();

				for (int i = 0; i < numOfSymbolsAddedOnTop; i++)
				{
					
					currentSymbolFetched = symbolPool.InstantiateSymbol (machineTag);
					currentSymbolObject = currentSymbolFetched.gameObject;
					// Index 0 of the logic strip goes to the highest cell, at numOfAddedSymbols +
					// originalStripCount + numOfSymbolsAddedOnTop − 1.
					int symbolPositionInStrip = numOfAddedSymbols +  originalStripCount + numOfSymbolsAddedOnTop -  i - 1;

					currentSymbolObject.transform.position = new Vector3 (positionToAdd.x,
						positionToAdd.y + symbolHeight * symbolPositionInStrip,
						positionToAdd.z);

					currentSymbolObject.transform.parent = reelToPopulate.transform;

					currentSymbolDimension = weightedResults [i];
					currentSpriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames 
					(currentSymbolDimension.symbolIdentifier);
					currentSymbolFetched.setSymbol ((int)currentSymbolDimension.symbolIdentifier, currentSpriteNames, machineSettings.HEIGHT_CONFIGURATION);
					currentSymbolFetched.setSymbol (currentSymbolDimension);

					reelToPopulate.symbolsAboveStrip.Add (currentSymbolFetched);

					reelToPopulate.stripList.Add (currentSymbolFetched);
				}

				for (int i = 0; i < reelToPopulate.symbolList.Count; i++)
				{
					reelToPopulate.stripList.Add (reelToPopulate.symbolList[i]);
				}

				for (int i = 0; i < numOfSymbolsAddedOnBottom; i++)
				{
					currentSymbolFetched = symbolPool.InstantiateSymbol (machineTag);
					currentSymbolObject = currentSymbolFetched.gameObject;
					int symbolPositionInStrip = numOfAddedSymbols - i - 1;
					currentSymbolObject.transform.position = new Vector3 (positionToAdd.x,
						positionToAdd.y + symbolHeight * symbolPositionInStrip,
						positionToAdd.z);
						
					currentSymbolObject.transform.parent = reelToPopulate.transform;
						
					// Bottom symbols come after the top slots and the current-result slots in the
					// logic strip.
					int indexOfWeightedResults = numOfSymbolsAddedOnTop + reelToPopulate.symbolList.Count + i;
					currentSymbolDimension = weightedResults [indexOfWeightedResults];
						
					currentSpriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames 
						(currentSymbolDimension.symbolIdentifier);
						
					currentSymbolFetched.setSymbol ((int)currentSymbolDimension.symbolIdentifier, currentSpriteNames
						, machineSettings.HEIGHT_CONFIGURATION);
					currentSymbolFetched.setSymbol (currentSymbolDimension);
		
					reelToPopulate.stripList.Add (currentSymbolFetched);
				}

				// The copies fill cells 0 to symbolList.Count − 1 with symbolList[0] highest, so
				// the lowest cells repeat the current symbols in the same order.
				for (int i = 0; i < reelToPopulate.symbolList.Count; i ++)
				{
					currentSymbolFetched = symbolPool.InstantiateSymbol (machineTag);
					currentSymbolObject = currentSymbolFetched.gameObject;
					int symbolPositionInStrip = reelToPopulate.symbolList.Count - i - 1;

					currentSymbolObject.transform.position = new Vector3 (positionToAdd.x,
						positionToAdd.y + symbolHeight * (symbolPositionInStrip),
						positionToAdd.z);

					currentSymbolObject.transform.parent = reelToPopulate.transform;

					currentSymbolDimension = reelToPopulate.symbolList [i].dimensions;
					currentSpriteNames = machineSettings.SYMBOL_SPRITES_DEFINITIONS.GetSymbolSpriteNames 
						(currentSymbolDimension.symbolIdentifier);

					currentSymbolFetched.setSymbol ((int)currentSymbolDimension.symbolIdentifier, currentSpriteNames,
						machineSettings.HEIGHT_CONFIGURATION);
					currentSymbolFetched.setSymbol (currentSymbolDimension);

					reelToPopulate.stripList.Add (currentSymbolFetched);
				}

				// The shift runs only after the copies have read the current symbols, and moves
				// those symbols up by numOfAddedSymbols cells.
				for (int i = 0; i < originalStripCount; i++) 
				{
					Symbol symbol = reelToPopulate.symbolList [i];
					symbol.gameObject.transform.position += new Vector3 (
						0, symbolHeight * numOfAddedSymbols, 0);
				}
			}
				
			reelToPopulate.loadResultSymbols (results, previousStripReel);
		}

		/// <summary>
		/// Returns dimensions ordered from top to bottom: the top slots, the current results, then
		/// the bottom slots. Its length is the number of symbols in the reel plus both added
		/// counts. Tall symbols cut at either edge are extended first, and the slots left over then
		/// get random symbols.
		/// </summary>
		public SymbolDimensions[] populateLogicStripV2(int stripIndex, 
			int numOfAddedSymbolsBottom, int numOfAddedSymbolsTop, string[] results)
		{
			int symbolsStillInReel = getNumOfSymbolsInReel(stripIndex);

			int numOfAddedSymbolsTotal= symbolsStillInReel + numOfAddedSymbolsBottom + numOfAddedSymbolsTop;

			SymbolDimensions[] logicStrip = new SymbolDimensions[numOfAddedSymbolsTotal];

			//populate logic strip with results of previous populate

			for (int i =0; i< symbolsStillInReel; i++)
			{
				SymbolDimensions currentSymbolDimensions = heightConfiguration.getSymbolDimensionByItemId (results [i]);
				int indexToAssign = numOfAddedSymbolsTop + i;
				logicStrip [indexToAssign] = currentSymbolDimensions;
			}

			//populate top of strip, from existing symbols to new symbols
			int numOfSymbolsChangedOnTop = 0;
			SymbolDimensions topMostSymbolDimensions = null;
			int counter = 0;

			// Walks downward. On each new non-null dimension (compared by reference), counter is
			// set to its height, and null cells just below are filled while counter stays
			// positive. A height-3 symbol seen once fills the next two null cells; seen three
			// times, it fills none.
			for (int i = 0; i < numOfAddedSymbolsTotal; i++)
			{
				SymbolDimensions currentItem = logicStrip [i];

				if (currentItem != topMostSymbolDimensions
					&& currentItem != null)
				{
					topMostSymbolDimensions = currentItem;
					counter = topMostSymbolDimensions.height;
				}

				if ( logicStrip [i] == null 
					&& 0 < counter)
				{
					logicStrip [i] = topMostSymbolDimensions;
					numOfSymbolsChangedOnTop ++;
				}
				counter--;
			}

			int numOfSymbolsChangedOnBottom = 0;
			SymbolDimensions bottomMostSymbolDimensions = null;
			counter = 0;

			// Walks upward from index 2 × top, extending tall symbols into the null cells above
			// them in the same way.
			int copyFromHereIndex = 2 * numOfAddedSymbolsTop;
			for (int i = copyFromHereIndex; 0 <= i; i--)
			{
				SymbolDimensions currentItem = logicStrip [i];

				if (currentItem != bottomMostSymbolDimensions
					&& currentItem !=null)
				{
					bottomMostSymbolDimensions = currentItem;
					counter = bottomMostSymbolDimensions.height;
				}

				if ( logicStrip [i] == null
					&& 0 < counter)
				{
					logicStrip [i] = bottomMostSymbolDimensions;
					numOfSymbolsChangedOnBottom++;
				}
				counter--;
			}

			// These are the bottom cells not already filled by the downward pass, and they start
			// right after that pass's cells.
			int neccessarySymbolsOnBottomAfterStaticSymbols = numOfAddedSymbolsBottom - numOfSymbolsChangedOnTop;
			int symbolsLeftInSameStrip = 0;
			SymbolDimensions currentSymbol = null;
			for (int i = 0; i < neccessarySymbolsOnBottomAfterStaticSymbols; i++)
			{
				int bottomOfLogicStripSymbol = i + numOfAddedSymbolsTop + symbolsStillInReel + numOfSymbolsChangedOnTop;
				if (symbolsLeftInSameStrip == 0)
				{
					// The height cap is the number of cells left, with a minimum of 1. For
					// example, with 5 left a 3-tall symbol may cover the first three cells, and
					// the cap is then 2 for the rest.
					int numOfSymbolsUntillBottomLessOne = neccessarySymbolsOnBottomAfterStaticSymbols - i;
					if (numOfSymbolsUntillBottomLessOne == 0)
					{
						numOfSymbolsUntillBottomLessOne = 1;
					}

					currentSymbol = Symbol.getRandomSymbolWithMaxHeight (
						stripIndex, numOfSymbolsUntillBottomLessOne, heightConfiguration);
					
					symbolsLeftInSameStrip = currentSymbol.height;
				}

				logicStrip [bottomOfLogicStripSymbol] = currentSymbol;
					

				symbolsLeftInSameStrip--;
			}

			int neccessarySymbolsOnTopAfterStaticSymbols = numOfAddedSymbolsTop - numOfSymbolsChangedOnBottom;
			symbolsLeftInSameStrip = 0;
			currentSymbol = null;

			for (int i = 0; i < neccessarySymbolsOnTopAfterStaticSymbols; i++)
			{

				int topOfLogicStripSymbol = i;
				if (symbolsLeftInSameStrip == 0)
				{
					// Here the cap is the index itself, with a minimum of 1, so the topmost cell
					// is requested with a cap of 1.
					int numOfSymbolsUntillTopLessOne = i;
					if (numOfSymbolsUntillTopLessOne == 0)
					{
						numOfSymbolsUntillTopLessOne = 1;
					}

					currentSymbol = Symbol.getRandomSymbolWithMaxHeight (
						stripIndex, numOfSymbolsUntillTopLessOne, heightConfiguration);

					symbolsLeftInSameStrip = currentSymbol.height;
				}


				logicStrip [topOfLogicStripSymbol] = currentSymbol;

				symbolsLeftInSameStrip--;
			}

			return logicStrip;
		}
			
		public void resetCollection()
		{
			for (int i = 0; i < reelsList.Count; i++) 
			{
				reelsList [i].resetStrip ();
			}
		}

		public void removeSymbolsBelowCollection()
		{
			for (int i = 0; i < reelsList.Count; i++)
			{
				reelsList [i].removeSymbolsBelowFinal ();
			}
		}

		/// <summary>
		/// x is the column in sorted order; y is the index within that reel's symbolList.
		/// </summary>
		public Symbol getSymbol(int x, int y)
		{
			return reelsList [x].symbolList[y];
		}

		public void StopAllReels ()
		{
			foreach (Reel r in reelsList) {
			}
		}

		public void ResetReelsPosition ()
		{
			foreach (Reel r in reelsList) {
				r.resetPositions ();
			}
		}
	}
}
