/*
 * An enum that names no values, so only its default, zero, exists.
 */
namespace MelriRia.Bonuses
{
	public enum TreasureType
	{
	}
}
