/*
 * Serves as a Unity component base for a bonus-game card, holding a touch handler, a sprite list
 * and a revealed flag that other code reads and sets. Its virtual hooks for display, reset and
 * enabling are overridden by subclasses.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace MelriRia.Bonuses
{
    public class AbstractGameCard : MonoBehaviour
    {
        private EventHandler _onCardTouch;
        private List<Sprite> _sprites;
        private bool _wasRevealed;

        public EventHandler onCardTouch
        {
            get { return _onCardTouch; }
            set { _onCardTouch = value; }
        }

        public List<Sprite> sprites
        {
            get { return _sprites; }
            set { _sprites = value; }
        }

        public bool wasRevealed
        {
            get { return _wasRevealed; }
            set { _wasRevealed = value; }
        }

        /// <summary>
        /// Each virtual hook below has an empty body here, so on a plain AbstractGameCard it does
        /// nothing and never invokes the onAnimationEnd callbacks.
        /// </summary>
        public virtual void OnCardClick()
        {

        }

        public virtual void displayReset(Action onAnimationEnd)
        {

        }

        public virtual void Display(CardData treasureData, Sprite sprite, Action onAnimationEnd)
        {

        }

        public virtual void Disable()
        {

        }

        public virtual void Enable()
        {

        }

        /// <summary>
        /// Reset matches the name of a Unity editor message, so the editor also calls it when the
        /// component is added or reset.
        /// </summary>
        public virtual void Reset()
        {

        }
    }
}
