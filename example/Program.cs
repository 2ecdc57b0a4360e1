// The example: plays the engine's part for one scene on the stand-ins in stubs/ (builds the objects
// and their scene fields, runs frames, delivers a press) and runs the game's reel machine and rate
// window.
using System;
using System.Collections.Generic;
using System.Linq;
using MelriRia;
using UnityEngine;

UnityEngine.Random.InitState(7);
ReelSystem machine = ExampleScene.BuildMachine(3);
machine.showSymbols(ExampleScene.Result("TAB", "ABC", "BTT", "TTT", "CAB"));
Print("First result shown", machine);

machine.loadSymbols(ExampleScene.Result("AAB", "TTC", "CBA", "BTT", "TTT"));
machine.populateAllStrips();
Print("Second result loaded and strips populated", machine);
Console.WriteLine("strip lengths: " + string.Join(" ", machine.reelsList.Select(reel => reel.stripList.Count)));
machine.removeSymbolsBelowCollection();
Print("Symbols below the collection removed", machine);
machine.resetCollection();
Print("Collection reset", machine);
machine.ResetReelsPosition();
Print("Reels' positions reset", machine);

ExampleScene.RegisterRateWindow();
RateWindow rateWindow = null;
var launcher = new ScreenLauncher("RateWindow", "example", screen => rateWindow = screen.GetComponent<RateWindow>());
launcher.Launch(() => Console.WriteLine("The rate window closed."));
Engine.RunFrame(0.02f);
Console.WriteLine("\nRate window launched: " + launcher.wasLaunched + "; pressing rate.");
rateWindow.rateBtn.Press();
Console.WriteLine("UniRate recorded: " + UniRate.Instance.lastAnswer);

static void Print(string step, ReelSystem machine)
{
    Console.WriteLine("\n" + step + ":");
    for (int row = 0; row < ExampleScene.Rows; row++)
        Console.WriteLine("  " + string.Join(" ", machine.reelsList.Select((reel, x) => ExampleScene.Face(machine.getSymbol(x, row)))));
    Console.WriteLine("bottom row at y: " + string.Join(" ", machine.reelsList.Select(reel => reel.symbolList.Last().transform.position.y))
        + "; symbols on each reel: " + string.Join(" ", machine.reelsList.Select(reel => reel.GetComponentsInChildren<Symbol>().Length)));
}

/// <summary>The scene that the example builds, as the engine's scene would hold it.</summary>
public static class ExampleScene
{
    public const int Rows = 3;
    public const int PopulatedSymbols = 12;
    public const float SymbolHeight = 1.5f;
    static readonly string[] items = { "A", "B", "C", "T" };

    /// <summary>
    /// A constructed 5-reel, 3-row machine whose symbols A, B, C are one row high and T
    /// tallHeight rows; its reels are made out of reelNumber order.
    /// </summary>
    public static ReelSystem BuildMachine(int tallHeight)
    {
        var heights = new HeightConfiguration();
        var sprites = new SymbolSpritesDefinitions();
        for (int i = 0; i < items.Length; i++)
        {
            heights.symbolDimensions.Add(new SymbolDimensions
            {
                itemIdentifier = items[i], symbolIdentifier = (OddsData.SYMBOLS)i, height = items[i] == "T" ? tallHeight : 1
            });
            sprites.symbolSpriteNames.Add(new SymbolSpriteNames { symbol = (OddsData.SYMBOLS)i, spriteNames = new List<string> { items[i] } });
        }
        var settings = new MachineSettings
        {
            HEIGHT_CONFIGURATION = heights, MACHINE_TAG = "example", JACKPOT_CONFIGURATION = new JackpotConfiguration(),
            SYMBOL_ODDS_LIST = new List<int>(), SYMBOL_SPRITES_DEFINITIONS = sprites,
            MACHINE_TABLE_DIMENSIONS = new MachineTableDimensions { numOfColumns = 5, numOfRows = Rows }
        };
        foreach (int number in new[] { 3, 0, 4, 1, 2 })
        {
            Reel reel = new GameObject("Reel " + number).AddComponent<Reel>();
            reel.transform.position = new Vector3(number * 2, -1, 0);
            reel.reelNumber = number;
            reel.numberOfPopulatedSymbols = PopulatedSymbols;
            reel.symbolWidth = 2;
            reel.symbolHeight = SymbolHeight;
        }
        ReelSystem machine = new GameObject("ReelSystem").AddComponent<ReelSystem>();
        machine.Construct(settings);
        return machine;
    }

    /// <summary>A result from one string of item letters a column, the top row first.</summary>
    public static SymbolsArray Result(params string[] columns)
    {
        return new SymbolsArray { identifiers = columns.Select(column => column.Select(item => item.ToString()).ToArray()).ToArray() };
    }

    /// <summary>The sprite that a symbol shows.</summary>
    public static string Face(Symbol symbol)
    {
        return symbol.GetComponent<tk2dSprite>().spriteName;
    }

    public static T AddChild<T>(GameObject parent, string name) where T : Component
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child.AddComponent<T>();
    }

    /// <summary>The rate window's prefab, with its two buttons, for Resources.Load.</summary>
    public static void RegisterRateWindow()
    {
        var prefab = new GameObject("RateWindow");
        RateWindow window = prefab.AddComponent<RateWindow>();
        window.closeBtn = AddChild<tk2dUIItem>(prefab, "Close");
        window.rateBtn = AddChild<tk2dUIItem>(prefab, "Rate");
        Engine.RegisterPrefab("RateWindow", prefab);
    }
}
