using UnityEngine;

/// <summary>
/// Attack state for FourLegMonster; fsmInit always starts in the walk state instead.
/// </summary>
public sealed class StateAttackFlm : FSMState<FourLegMonster>
{
	private static readonly StateAttackFlm instance =
	new StateAttackFlm();
	
	
	// private constructor
	private StateAttackFlm()
	{
	}
	
	// Gets the instance.
	public static StateAttackFlm Instance {
		get {
			return instance;
		}
	}
	
	// Enter the specified m.
	public override void Enter(FourLegMonster m){
	}
	
	// Execute the specified m.
	public override void Execute(FourLegMonster m){
		// Logs every execute tick while this state is active.
		Debug.Log("guk no");
	}
	
	// Exit the specified m.
	public override void Exit(FourLegMonster m){
	}	
}
