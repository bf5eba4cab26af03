/*
 * Singleton attack state for ZombieCrawl, built once in the static constructor and shared by all
 * users. Entering it calls walkAwayActionStart; Execute and Exit do nothing.
 */
using UnityEngine;

public sealed class StateAttackZC : FSMState<ZombieCrawl> 
{
	private static readonly StateAttackZC instance;
	
	private StateAttackZC ()
	{
	}
	
	static StateAttackZC ()
	{
		StateAttackZC.instance = new StateAttackZC ();
	}
	
	public static StateAttackZC Instance
	{
		get { return StateAttackZC.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (ZombieCrawl m)
	{
		m.walkAwayActionStart();
	}
	
	public override void Execute (ZombieCrawl m)
	{
	}
	
	public override void Exit (ZombieCrawl m)
	{

	}
	
	#endregion
}
