/*
 * Bundles one winning line's result (line number, matching symbol positions, payout and symbol
 * type), set once by the constructor since every setter is private.
 */
using System.Collections.Generic;
using UnityEngine;

public class LineWinData
{
    public int winAmount { get; private set; }
    public int winningLine { get; private set; }
    public OddsData.SYMBOLS symbolType { get; private set; }
    public List<Vector2> winningSymbols { get; private set; }

    public LineWinData(int winningLine, List<Vector2> winningSymbols, int winAmount, OddsData.SYMBOLS symbolType)
    {
        this.symbolType = symbolType;
        this.winAmount = winAmount; 
        this.winningLine = winningLine;     // Winning line information
        // Keeps the caller's list reference, so later changes to that list show here.
        this.winningSymbols = winningSymbols;
    }
}
