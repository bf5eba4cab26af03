/*
 * Singleton walk state for SimpleMovingEnemy, built in the static constructor. Enter sets the
 * leftward SKELETON velocity through walkActionStart and Exit zeroes it through walkActionStop;
 * Execute does nothing.
 */
using UnityEngine;

public sealed class StateWalkSme : FSMState<SimpleMovingEnemy> 
{
	private static readonly StateWalkSme instance;
	
	private StateWalkSme ()
	{
	}
	
	static StateWalkSme ()
	{
		StateWalkSme.instance = new StateWalkSme ();
	}
	
	public static StateWalkSme Instance
	{
		get { return StateWalkSme.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (SimpleMovingEnemy m)
	{
		 m.walkActionStart();
	}
	
	public override void Execute (SimpleMovingEnemy m)
	{

	}
	
	public override void Exit (SimpleMovingEnemy m)
	{
		m.walkActionStop();
	}
	
	#endregion
}
