/*
 * Exposes getter-only lists of required prefab, sound and text asset names.
 */
using System.Collections.Generic;


namespace MelriRia
{
	public interface IStageSettings
	{
		List<string> requiredPrefabs    {   get;    }
		List<string> requiredSounds     {   get;    }
		List<string> requiredTextAssets {   get;    }
	}
}
