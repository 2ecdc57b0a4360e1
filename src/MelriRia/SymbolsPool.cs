using System.Collections.Generic;
using UnityEngine;

namespace MelriRia
{
	/// <summary>
	/// Keeps the machine's symbols: hands them out active and takes them back inactive.
	/// </summary>
	public class SymbolsPool : MonoBehaviour
	{
		private List<Symbol> freeSymbols = new List<Symbol>();

		public void Construct(string machineTag, int amount)
		{
			for (int i = 0; i < amount; i++)
			{
				DestroySymbol (createSymbol (machineTag).gameObject);
			}
		}

		public Symbol InstantiateSymbol(string resourceRequestTag)
		{
			if (freeSymbols.Count == 0)
			{
				return createSymbol (resourceRequestTag);
			}
			Symbol symbol = freeSymbols [freeSymbols.Count - 1];
			freeSymbols.RemoveAt (freeSymbols.Count - 1);
			symbol.gameObject.SetActive (true);
			return symbol;
		}

		/// <summary>
		/// Takes a symbol back; one already back stays there once.
		/// </summary>
		public void DestroySymbol(GameObject symbolObject)
		{
			Symbol symbol = symbolObject.GetComponent<Symbol> ();
			if (!freeSymbols.Contains (symbol))
			{
				symbolObject.SetActive (false);
				freeSymbols.Add (symbol);
			}
		}

		private Symbol createSymbol(string machineTag)
		{
			return new GameObject (machineTag).AddComponent<Symbol> ();
		}
	}
}
