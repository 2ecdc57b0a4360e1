using System;
using System.Collections.Generic;
using UnityEngine;

namespace MelriRia.Bonuses
{
	/// <summary>
	/// Basic implementation for ICard interface
	/// </summary>
	public class AbstractCard : MonoBehaviour, ICard 
	{
		// ICard

		private EventHandler onCardTouch_backed;
		public EventHandler onCardTouch{get{return onCardTouch_backed;} set{onCardTouch_backed = value;}}

		private List<Sprite> sprites_backed;
		public List<Sprite> sprites{ get{return sprites_backed;} set{sprites_backed = value;}}

		private bool wasRevealed_backed;
		/// <summary>
		/// Only subclasses can set this; the base class never does, so it stays false unless a
		/// subclass marks the card revealed.
		/// </summary>
		public bool wasRevealed{get{return wasRevealed_backed;} protected set{wasRevealed_backed = value;}}

		/// <summary>
		/// Raises the click event.
		/// </summary>
		public virtual void OnCardClick(){}

		/// <summary>
		/// Displaies the reset. Used to reset the game between rounds
		/// </summary>
		/// <param name="onAnimationEnd">On animation end.</param>
		public virtual void displayReset(Action onAnimationEnd){}

		/// <summary>
		/// This functions is used to realize card reveal
		/// </summary>
		/// <param name="treasureData">Treasure data.</param>
		/// <param name="sprite">Sprite.</param>
		/// <param name="onAnimationEnd">On animation end.</param>
		public virtual void Display( TreasureData treasureData, Sprite sprite, Action onAnimationEnd ){}

		public virtual void Disable(){}
		public virtual void Enable(){}
		/// <summary>
		/// Unity also calls a method named Reset in the editor when the component is added or
		/// reset, so overrides run there too.
		/// </summary>
		public virtual void Reset(){}
    }
}
