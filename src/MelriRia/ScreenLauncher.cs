/*
 * Holds a prefab name, a resource tag and a setup callback. Launch loads and instantiates the
 * prefab through ResourceManager, passes its Screen component to the callback, and forwards the
 * screen's close event to onClose.
 */
using System;
using UnityEngine;

namespace MelriRia
{
	public class ScreenLauncher
	{
		private string prefabName;
		private string resourceRequestTag;
		private Action<Screen> setupAction;

		private bool _wasLaunched;

		public ScreenLauncher (string prefabName, string resourceRequestTag, Action<Screen> setupAction)
		{
			wasLaunched = false;
			this.prefabName = prefabName;
			this.resourceRequestTag = resourceRequestTag;
			this.setupAction = setupAction;
		}

		public bool wasLaunched
		{
			get {return _wasLaunched;}
			private set {_wasLaunched = value;}
		}

		public void Launch(Action onClose)
		{
			// Set before loading. Launch does not check this flag, so each call creates another
			// screen.
			wasLaunched = true;
			var prefab = ResourceManager.sharedManager.LoadPrefab(prefabName, resourceRequestTag);
			var screenObject = GameObject.Instantiate(prefab) as GameObject;
			var screen = screenObject.GetComponent<Screen>();
			setupAction(screen);
			screen.onClose += () => onClose();
		}
	}
}
