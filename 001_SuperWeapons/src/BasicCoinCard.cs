/*
 * Coin pickup that adds nothing to AbstractItem beyond a constructor.
 */
using UnityEngine;

public class BasicCoinCard : AbstractItem
{

	public BasicCoinCard ()
	{
	}
}
