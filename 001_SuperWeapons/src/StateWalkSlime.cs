/*
 * Singleton walk state for Slime, built in the static constructor. Enter starts the leftward walk
 * through walkActionStart; Execute and Exit are empty, so leaving this state leaves the slime
 * moving.
 */
using UnityEngine;

public sealed class StateWalkSlime : FSMState<Slime> 
{
	private static readonly StateWalkSlime instance;
	
	private StateWalkSlime ()
	{
	}
	
	static StateWalkSlime ()
	{
		StateWalkSlime.instance = new StateWalkSlime ();
	}
	
	public static StateWalkSlime Instance
	{
		get { return StateWalkSlime.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (Slime m)
	{
		 m.walkActionStart();
	}
	
	public override void Execute (Slime m)
	{

	}
	
	public override void Exit (Slime m)
	{
		
	}
	
	#endregion
}
