using System;
using UnityEngine;

namespace MelriRia
{
	/// <summary>
	/// A pop-up screen; Close takes it out of the scene and then raises onClose.
	/// </summary>
	public class Screen : MonoBehaviour
	{
		public event Action onClose;

		public void Close()
		{
			Destroy(gameObject);
			if (onClose != null)
				onClose();
		}
	}
}
