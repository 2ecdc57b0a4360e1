using System;
using System.Collections.Generic;
using UnityEngine;

namespace MelriRia.Bonuses
{
	/// <summary>
	/// A card of a bonus game, touched to reveal the treasure under it.
	/// </summary>
	public interface ICard
	{
		EventHandler onCardTouch { get; set; }
		List<Sprite> sprites { get; set; }
		bool wasRevealed { get; }

		void OnCardClick();
		void displayReset(Action onAnimationEnd);
		void Display(TreasureData treasureData, Sprite sprite, Action onAnimationEnd);
		void Disable();
		void Enable();
		void Reset();
	}
}
