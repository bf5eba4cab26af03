/*
 * Empty MonoBehaviour for an ammo card, with no behaviour yet.
 */
using UnityEngine;

public class AmmoCard : MonoBehaviour
{

	public AmmoCard ()
	{
	}
}
