/*
 * Singleton attack state for HalfHumanMonster, created once in the static constructor and shared
 * by every machine that uses it; Enter and Exit do nothing, and Execute only writes a debug log
 * message.
 */
using UnityEngine;

public sealed class StateAttackHhm : FSMState<HalfHumanMonster> 
{
	private static readonly StateAttackHhm instance;
	
	private StateAttackHhm ()
	{
	}

	static StateAttackHhm ()
	{
		StateAttackHhm.instance = new StateAttackHhm ();
	}
	
	public static StateAttackHhm Instance
	{
		get { return StateAttackHhm.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (HalfHumanMonster m)
	{

	}
	
	public override void Execute (HalfHumanMonster m)
	{
		Debug.Log("guk no");
	}
	
	public override void Exit (HalfHumanMonster m)
	{

	}
	
	#endregion
}
