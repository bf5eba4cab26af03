/*
 * Singleton state for ZombieGirl: Enter reactivates the model and moves it left through
 * awayFromEnemyActionStart, and Exit stops it by zeroing its velocity.
 */
using UnityEngine;
public sealed class StateWalkZG : FSMState<ZombieGirl> {
	
	private static readonly StateWalkZG instance = new StateWalkZG();
	
	private StateWalkZG() {}
	static StateWalkZG()
	{
	}
	public static StateWalkZG Instance
	{
		get{return instance;}
	}
	
	public override void Enter(ZombieGirl m)
	{
		m.awayFromEnemyActionStart();
	}
	public override void Execute(ZombieGirl m)
	{
	}
	
	public override void Exit(ZombieGirl m)
	{
		m.awayFromEnemyActionStop();
	}
}
