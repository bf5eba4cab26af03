/*
 * Singleton attack state for ZombieAddam, built in the static constructor. Entering it calls
 * walkAwayActionStart, which sets the leftward SUKAR speed; Execute and Exit do nothing.
 */
using UnityEngine;

public sealed class StateAttackZA : FSMState<ZombieAddam> 
{
	private static readonly StateAttackZA instance;
	
	private StateAttackZA ()
	{
	}
	
	static StateAttackZA ()
	{
		StateAttackZA.instance = new StateAttackZA ();
	}
	
	public static StateAttackZA Instance
	{
		get { return StateAttackZA.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (ZombieAddam m)
	{
		m.walkAwayActionStart();
	}
	
	public override void Execute (ZombieAddam m)
	{
	}
	
	public override void Exit (ZombieAddam m)
	{

	}
	
	#endregion
}
