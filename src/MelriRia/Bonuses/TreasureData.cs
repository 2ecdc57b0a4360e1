/*
 * Holds a treasure's type and win amount together, fixed at construction since both properties
 * have private setters.
 */
using MelriRia.Bonuses;

namespace MelriRia.Bonuses
{
    public class TreasureData
    {
        private TreasureType treasureType;
        private int treasureWinAmount;

        /// <summary>
        /// The amount comes before the type, and neither is checked, so zero, negative or any other
        /// value is stored as given.
        /// </summary>
        public TreasureData(int winAmount, TreasureType type)
        {
            this.type = type;
            this.winAmount = winAmount;
        }

        public TreasureType type
        {
            get
            {
                return this.treasureType;
            }
            // Only code inside this class can assign this value.
            private set
            {
                this.treasureType = value;
            }
        }

        public int winAmount
        {
            get
            {
                return this.treasureWinAmount;
            }
            private set
            {
                this.treasureWinAmount = value;
            }
        }
    }
}
