using UnityEngine;

/// <summary>
/// Walk state for FourLegMonster: enter starts leftward velocity, exit zeroes it.
/// </summary>
public sealed class StateWalkFlm : FSMState<FourLegMonster>
{
	private static readonly StateWalkFlm instance =
	new StateWalkFlm();
	
	
	// private constructor
	private StateWalkFlm()
	{
	}
	
	// Gets the instance.
	public static StateWalkFlm Instance {
		get {
			return instance;
		}
	}
	
	// Enter the specified m.
	public override void Enter(FourLegMonster m){
		m.walkActionStart();
	}
	
	// Execute the specified m.
	public override void Execute(FourLegMonster m){
	}
	
	// Exit the specified m.
	public override void Exit(FourLegMonster m){
		// Stops motion before the next state takes over.
		m.walkActionStop();
	}	
}
