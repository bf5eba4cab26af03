/*
 * Singleton walk state for Sukar, built in the static constructor. Enter starts the leftward walk
 * at SUKAR speed; Execute and Exit are empty, so leaving the state does not stop movement.
 */
using UnityEngine;

public sealed class StateWalkSukar : FSMState<Sukar> 
{
	private static readonly StateWalkSukar instance;
	
	private StateWalkSukar ()
	{
	}
	
	static StateWalkSukar ()
	{
		StateWalkSukar.instance = new StateWalkSukar ();
	}
	
	public static StateWalkSukar Instance
	{
		get { return StateWalkSukar.instance; }
	}
	
	#region implemented abstract members of FSMState
	
	public override void Enter (Sukar m)
	{
		 m.walkActionStart();
	}
	
	public override void Execute (Sukar m)
	{

	}
	
	public override void Exit (Sukar m)
	{
		
	}
	
	#endregion
}
