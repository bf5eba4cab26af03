using UnityEngine;

/// <summary>
/// Attack state for Dino; the FSM is always configured with the walk state, so nothing here is
/// entered by the code shown.
/// </summary>
public sealed class StateAttackDino : FSMState<Dino>
{
	private static readonly StateAttackDino instance =
	new StateAttackDino();

	
	// private constructor
	private StateAttackDino()
	{
	}
	
	// Gets the instance.
	public static StateAttackDino Instance {
		get {
			return instance;
		}
	}
	
	// Enter the specified m.
	public override void Enter(Dino m){
	}
	
	// Execute the specified m.
	public override void Execute(Dino m){
		// Logs on every execute tick while the state is active.
		Debug.Log("guk no");
	}
	
	// Exit the specified m.
	public override void Exit(Dino m){
	}	
}
