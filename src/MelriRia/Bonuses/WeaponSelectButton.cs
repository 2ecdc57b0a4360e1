/*
 * Forwards clicks on the attached tk2dUIItem to onWeaponSelect with this button's weapon and
 * GameObject; Disable and Enable switch that item off and on.
 */
using System;
using UnityEngine;

namespace MelriRia.Bonuses
{
	[RequireComponent(typeof(tk2dUIItem))]
	public class WeaponSelectButton : MonoBehaviour
	{
		public WeaponTypes buttonWeapon;
		tk2dUIItem ux;

		public System.Action<WeaponTypes, GameObject> onWeaponSelect;
		
		// Use this for initialization
		void Start ()
		{
			// Disable and Enable use ux, so Start must run before them.
			ux = GetComponent<tk2dUIItem>();

			ux.OnClick += onClick;
		}
		
		private void onClick()
		{
			onWeaponSelect(buttonWeapon, gameObject);
		}
	
		public void Disable()
		{
			ux.enabled = false;
		}
		
		public void Enable()
		{
			ux.enabled = true;
		}

	}
}
