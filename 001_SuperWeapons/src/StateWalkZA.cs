/*
 * Singleton walk state for ZombieAddam. Enter calls awayFromEnemyActionStart, which activates the
 * model and moves it left, and Exit calls awayFromEnemyActionStop, which zeroes its velocity.
 */
using UnityEngine;

public sealed class StateWalkZA : FSMState<ZombieAddam> 
{
	private static readonly StateWalkZA instance;
	
	private StateWalkZA ()
	{
	}
	
	static StateWalkZA ()
	{
		StateWalkZA.instance = new StateWalkZA ();
	}
	
	public static StateWalkZA Instance
	{
		get { return StateWalkZA.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (ZombieAddam m)
	{
		 m.awayFromEnemyActionStart();
	}
	
	public override void Execute (ZombieAddam m)
	{

	}
	
	public override void Exit (ZombieAddam m)
	{
		m.awayFromEnemyActionStop();
	}
	
	#endregion
}
