/*
 * Defines a single enum member, AGAIN, with explicit value zero.
 */
using UnityEngine;

namespace MelriRia
{
	public enum UnlimitedLengthEnum
	{
		AGAIN 		 	=	0,
	}
}
