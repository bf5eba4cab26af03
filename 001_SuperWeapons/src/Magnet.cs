/*
 * IUseable implementation whose UseItem has an empty body.
 */
using UnityEngine;

public class Magnet : IUseable
{

	public Magnet ()
	{
	}

	public void UseItem ()
	{
	
	}
}
