/*
 * A single flag for the machine's jackpot, false until set.
 */
namespace MelriRia
{
	public class JackpotConfiguration
	{
		public bool hasJackpot;
	}
}
