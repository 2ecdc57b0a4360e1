/*
 * Defines one symbol animation event, ON_LINE_DISPLAY_WIN, with explicit value zero.
 */
using UnityEngine;

namespace MelriRia
{
	public enum SymbolAnimationEvents
	{
		ON_LINE_DISPLAY_WIN 		=	0,

	}
}
