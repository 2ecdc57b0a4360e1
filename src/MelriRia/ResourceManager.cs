using UnityEngine;

namespace MelriRia
{
	public class ResourceManager
	{
		private static ResourceManager _sharedManager;

		public static ResourceManager sharedManager
		{
			get
			{
				if (_sharedManager == null)
					_sharedManager = new ResourceManager();
				return _sharedManager;
			}
		}

		/// <summary>
		/// Loads the named prefab from the game's resources; the tag names who asked for it.
		/// </summary>
		public GameObject LoadPrefab(string prefabName, string resourceRequestTag)
		{
			return Resources.Load(prefabName) as GameObject;
		}
	}
}
