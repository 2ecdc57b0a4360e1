/*
 * Pairs a card's type with its win amount. The constructor sets both through private setters, so
 * after construction they can only be read.
 */
namespace MelriRia.Bonuses
{
    public class CardData
    {
        private CardType _type;
        private int _winAmount;

        public CardData(int winAmount, CardType type)
        {
            this.type = type;
            this.winAmount = winAmount;
        }

        public CardType type
        {
            get { return _type; }
            private set { _type = value; }
        }

        public int winAmount
        {
            get { return _winAmount; }
            private set { _winAmount = value; }
        }
    }
}
