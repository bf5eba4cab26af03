using UnityEngine;

/// <summary>
/// Walk state for Dino: entering sets leftward velocity and leaving stops it.
/// </summary>
public sealed class StateWalkDino : FSMState<Dino>
{
	private static readonly StateWalkDino instance =
	new StateWalkDino();
	
	
	// private constructor
	private StateWalkDino()
	{
	}
	
	// Gets the instance.
	public static StateWalkDino Instance {
		get {
			return instance;
		}
	}
	
	// Enter the specified m.
	public override void Enter(Dino m){
		m.walkActionStart();
	}
	
	// Execute the specified m.
	public override void Execute(Dino m){
	}
	
	// Exit the specified m.
	public override void Exit(Dino m){
		// Stops movement so the next state starts from rest.
		m.walkActionStop();
	}	
}
