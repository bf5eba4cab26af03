/*
 * Singleton state for ZombieGirl: Enter calls walkAwayActionStart, which sends the model left,
 * while Execute and Exit do nothing.
 */
using UnityEngine;

public sealed class StateAttackZG : FSMState<ZombieGirl> {
	
	private static readonly StateAttackZG instance = new StateAttackZG();
	
	private StateAttackZG() {}
	static StateAttackZG()
	{
	}
	public static StateAttackZG Instance
	{
		get{return instance;}
	}
	
	public override void Enter(ZombieGirl m)
	{
		m.walkAwayActionStart();
	}
	public override void Execute(ZombieGirl m)
	{
	}
	
	public override void Exit(ZombieGirl m)
	{
	}
}
