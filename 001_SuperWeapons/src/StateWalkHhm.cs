/*
 * Singleton walk state for HalfHumanMonster, built in the static constructor. Enter calls
 * walkActionStart and Exit calls walkActionStop, which brackets the walk between entering and
 * leaving the state; Execute is empty.
 */
using UnityEngine;

public sealed class StateWalkHhm : FSMState<HalfHumanMonster> 
{
	private static readonly StateWalkHhm instance;
	
	private StateWalkHhm ()
	{
	}
	
	static StateWalkHhm ()
	{
		StateWalkHhm.instance = new StateWalkHhm ();
	}
	
	public static StateWalkHhm Instance
	{
		get { return StateWalkHhm.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (HalfHumanMonster m)
	{
		 m.walkActionStart();
	}
	
	public override void Execute (HalfHumanMonster m)
	{

	}
	
	public override void Exit (HalfHumanMonster m)
	{
		m.walkActionStop();
	}
	
	#endregion
}
