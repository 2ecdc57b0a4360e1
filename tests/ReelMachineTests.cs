/*
 * Drives the reel system built by ExampleScene through a spin: showing a result, loading the next,
 * populating strips that keep the old result below and put the new one N rows up, then collecting
 * back to a bare window. first and second list five reel columns, each top first, and positions
 * are checked as whole rows through Row. With BuildMachine(3), runs of T are tall symbols of
 * height 3, and the tests check that none is left cut at the window's edges or a strip's end,
 * including in the two logic strip builders.
 */
using System.Collections.Generic;
using System.Linq;
using MelriRia;
using UnityEngine;
using Xunit;

public class ReelMachineTests : SceneTest
{
    const int N = ExampleScene.PopulatedSymbols, R = ExampleScene.Rows;
    static readonly SymbolsArray first = ExampleScene.Result("TAB", "ABC", "BTT", "TTT", "CAB");
    static readonly SymbolsArray second = ExampleScene.Result("AAB", "TTC", "CBA", "BTT", "TTT");

    static int Row(Symbol symbol)
    {
        // Maps a symbol's world y to a whole row number by the scene's symbol height, rounding
        // away float error; after collection the window's bottom is row 0.
        return (int)System.Math.Round((symbol.transform.position.y + 1) / ExampleScene.SymbolHeight);
    }

    /// <summary>
    /// Index y counts from the top: with bottomRow 0, y = 0 must sit on row R - 1 and y = R - 1 on
    /// row 0.
    /// </summary>
    static void AssertWindowShows(ReelSystem machine, SymbolsArray result, int bottomRow)
    {
        for (int x = 0; x < 5; x++)
            for (int y = 0; y < R; y++)
            {
                Assert.Equal(result.identifiers[x][y], ExampleScene.Face(machine.getSymbol(x, y)));
                Assert.Equal(bottomRow + R - 1 - y, Row(machine.getSymbol(x, y)));
            }
    }

    // A machine showing the first result, with the second loaded and the strips populated.
    static ReelSystem Prepared(int tallHeight)
    {
        ReelSystem machine = ExampleScene.BuildMachine(tallHeight);
        machine.showSymbols(first);
        machine.loadSymbols(second);
        machine.populateAllStrips();
        return machine;
    }

    static void Collect(ReelSystem machine)
    {
        machine.removeSymbolsBelowCollection();
        machine.resetCollection();
        machine.ResetReelsPosition();
    }

    [Fact]
    public void ShowsResultTopFirstAndFinishesTallSymbolCutAtTop()
    {
        ReelSystem machine = ExampleScene.BuildMachine(3);
        machine.showSymbols(first);

        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, machine.reelsList.Select(reel => reel.reelNumber));
        AssertWindowShows(machine, first, 0);
        // Reel 0 shows TAB, whose top T is cut at the window's top edge, so the machine completes
        // it with two more T above, on rows 4 and 3, highest first; reel 3 shows a whole TTT and
        // needs none.
        List<Symbol> above = machine.reelsList[0].symbolsAboveStrip;
        Assert.Equal(new[] { "T", "T" }, above.Select(ExampleScene.Face));
        Assert.Equal(new[] { 4, 3 }, above.Select(Row));
        Assert.Empty(machine.reelsList[3].symbolsAboveStrip);
    }

    [Fact]
    public void PreparesAndCollectsSpinOfOneRowSymbols()
    {
        ReelSystem machine = Prepared(1);

        AssertWindowShows(machine, second, N);
        foreach (Reel reel in machine.reelsList)
        {
            // Each strip fills rows 0 to N + R once: the old result on rows below R, the new one
            // on rows N to N + R - 1, and one more row above the window.
            Assert.Equal(N + R + 1, reel.stripList.Count);
            Assert.Equal(Enumerable.Range(0, N + R + 1), reel.stripList.Select(Row).OrderBy(row => row));
            // Read from the top down, the rows below R must still show the first result in its own
            // order.
            IEnumerable<string> bottom = reel.stripList.Where(symbol => Row(symbol) < R).OrderByDescending(Row).Select(ExampleScene.Face);
            Assert.Equal(first.identifiers[reel.reelNumber], bottom);
        }

        // Collecting drops the strip below the window and moves the reels back, leaving exactly R
        // symbols per reel, the second result on rows 0 to R - 1 and an empty strip.
        Collect(machine);
        AssertWindowShows(machine, second, 0);
        Assert.All(machine.reelsList, reel => Assert.Equal(R, reel.GetComponentsInChildren<Symbol>().Length));
        Assert.All(machine.reelsList, reel => Assert.Empty(reel.stripList));
    }

    [Fact]
    public void PreparesSpinWithTallSymbolUncutAtWindowEdges()
    {
        ReelSystem machine = Prepared(3);

        AssertWindowShows(machine, second, N);
        foreach (Reel reel in machine.reelsList)
        {
            List<Symbol> column = reel.stripList.OrderByDescending(Row).ToList();
            // For the window's top and bottom symbol, the run of like-sized symbols around it in
            // the strip must be a whole number of symbol heights, so a tall symbol crossing either
            // edge is completed in the strip.
            foreach (Symbol edge in new[] { reel.symbolList[0], reel.symbolList[R - 1] })
            {
                int at = column.IndexOf(edge), start = at, end = at;
                while (start > 0 && column[start - 1].dimensions == edge.dimensions) start--;
                while (end < column.Count - 1 && column[end + 1].dimensions == edge.dimensions) end++;
                Assert.Equal(0, (end - start + 1) % edge.dimensions.height);
            }
        }

        // A second spin after collection starts from the kept symbols, and the first result must
        // land N rows up again.
        Collect(machine);
        machine.loadSymbols(first);
        machine.populateAllStrips();
        // The two kept above the window stand in the next strip: every row is filled once.
        foreach (Reel reel in machine.reelsList)
            Assert.Equal(Enumerable.Range(0, N + R + 2), reel.GetComponentsInChildren<Symbol>().Select(Row).OrderBy(row => row));
        AssertWindowShows(machine, first, N);
    }

    [Fact]
    public void LogicStripPadsCutTallRunBelowAndContinuesTopRunAbove()
    {
        ReelSystem machine = ExampleScene.BuildMachine(3);
        machine.showSymbols(first);

        // populateLogicStrip takes the window top first and returns N + 1 - R names; for T T A the
        // last name continues the T run and the one before it does not.
        string[] cutBoth = machine.populateLogicStrip(0, N, new[] { "T", "T", "A" });
        Assert.Equal(N + 1 - R, cutBoth.Length);
        Assert.Equal("T", cutBoth[N - R]);
        Assert.NotEqual("T", cutBoth[N - R - 1]);
        // With the T run at the window's bottom, the T falls one slot earlier and the last slot
        // holds no T; a whole TTT needs neither.
        string[] cutBelow = machine.populateLogicStrip(0, N, new[] { "A", "T", "T" });
        Assert.Equal("T", cutBelow[N - R - 1]);
        Assert.NotEqual("T", cutBelow[N - R]);
        string[] whole = machine.populateLogicStrip(0, N, new[] { "T", "T", "T" });
        Assert.NotEqual("T", whole[N - R]);
        Assert.NotEqual("T", whole[N - R - 1]);
    }

    [Fact]
    public void LogicStripV2ExtendsCutTallRunsIntoTheAddedSlots()
    {
        ReelSystem machine = ExampleScene.BuildMachine(3);
        machine.showSymbols(first);
        const int bottom = 7, top = 2;

        // V2 returns top + R + bottom sizes, top slots first: T T A gets a T in the last top slot,
        // giving heights 1, 3, 3, 3, 1, so the cut run becomes a full three.
        SymbolDimensions[] cutAbove = machine.populateLogicStripV2(0, bottom, top, new[] { "T", "T", "A" });
        Assert.Equal(top + R + bottom, cutAbove.Length);
        Assert.Equal(new[] { 1, 3, 3, 3, 1 }, cutAbove.Take(5).Select(dimensions => dimensions.height));
        // With A T T the first bottom slot extends the run below the window.
        SymbolDimensions[] cutBelow = machine.populateLogicStripV2(0, bottom, top, new[] { "A", "T", "T" });
        Assert.Equal(3, cutBelow[top + R].height);
        // The rest of the bottom holds no tall symbol cut at the strip's end.
        int run = cutBelow.Skip(top + R + 1).Reverse().TakeWhile(dimensions => dimensions.height == 3).Count();
        Assert.Equal(0, run % 3);
        // A whole TTT needs no extension, so the slots on either side of the window hold height 1.
        SymbolDimensions[] whole = machine.populateLogicStripV2(0, bottom, top, new[] { "T", "T", "T" });
        Assert.Equal(1, whole[top - 1].height);
        Assert.Equal(1, whole[top + R].height);
    }
}
