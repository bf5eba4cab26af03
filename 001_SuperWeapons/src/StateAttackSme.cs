/*
 * Singleton attack state for SimpleMovingEnemy, built once by the static constructor; Enter and
 * Exit are empty and Execute only logs a debug message, so entering it changes no velocity or
 * animation.
 */
using UnityEngine;

public sealed class StateAttackSme : FSMState<SimpleMovingEnemy> 
{
	private static readonly StateAttackSme instance;
	
	private StateAttackSme ()
	{
	}

	static StateAttackSme ()
	{
		StateAttackSme.instance = new StateAttackSme ();
	}
	
	public static StateAttackSme Instance
	{
		get { return StateAttackSme.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (SimpleMovingEnemy m)
	{

	}
	
	public override void Execute (SimpleMovingEnemy m)
	{
		Debug.Log("guk no");
	}
	
	public override void Exit (SimpleMovingEnemy m)
	{

	}
	
	#endregion
}
