using System;
using System.Collections.Generic;

namespace MelriRia
{
    // list of sprite names of a symbol to replace for specific version
    [System.Serializable]
    public class SymbolSpriteNames
    {
        public OddsData.SYMBOLS symbol;
        public List<string> spriteNames;
        public List<string> tallSpriteNames;
    }

    [System.Serializable]
    public class SpecialEffectsConfiguration
    {
        public bool animateSymbolsOnWin;
        /// <summary>
        /// Torch scatter is on by default, while animating symbols on a win starts off.
        /// </summary>
        public bool scatterTorches = true;
    }
}
