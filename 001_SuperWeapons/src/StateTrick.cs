using UnityEngine;

public sealed class StateTrick : FSMState<player>
{
	/// <summary>
	/// Single shared instance; the empty static constructor makes it be created only on first use.
	/// </summary>
	private static readonly StateTrick instance = new StateTrick (); 
	// Explicit static constructor to tell C# compiler 
	// not to mark type as beforefieldinit 
	static StateTrick(){ 
	} 
	private StateTrick (){ 
	} 
	
	public static StateTrick Instance{get{return instance;}}
	/// <summary>
	/// Starts the trick when the state is entered; a null player is ignored.
	/// </summary>
	public override void Enter(player m){
		if(m != null){
			m.trickAction();
		}
	}

	public override void Execute (player m){
	}

	public override void Exit (player m){
	}
}
