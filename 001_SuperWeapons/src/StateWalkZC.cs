/*
 * Singleton walk state for ZombieCrawl, built once in the static constructor. Enter calls
 * awayFromEnemyActionStart and Exit calls awayFromEnemyActionStop; Execute does nothing.
 */
using UnityEngine;

public sealed class StateWalkZC : FSMState<ZombieCrawl> 
{
	private static readonly StateWalkZC instance;
	
	private StateWalkZC ()
	{
	}
	
	static StateWalkZC ()
	{
		StateWalkZC.instance = new StateWalkZC ();
	}
	
	public static StateWalkZC Instance
	{
		get { return StateWalkZC.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (ZombieCrawl m)
	{
		 m.awayFromEnemyActionStart();
	}
	
	public override void Execute (ZombieCrawl m)
	{

	}
	
	public override void Exit (ZombieCrawl m)
	{
		m.awayFromEnemyActionStop();
	}
	
	#endregion
}
