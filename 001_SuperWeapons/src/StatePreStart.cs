using UnityEngine;

/// <summary>
/// First state of the game's state machine: Game.fsmSetup enters it before anything runs.
/// </summary>
public sealed class StatePreStart : FSMState<Game>
{
	private static readonly StatePreStart instance = new StatePreStart();

	// private constructor
	private StatePreStart()
	{
		m_name = "prestart";
	}

	// Gets the instance.
	public static StatePreStart Instance {
		get {
			return instance;
		}
	}

	public override void Enter(Game g){
		g.preStartGameActionStart();
	}

	public override void Execute(Game g){
	}

	public override void Exit(Game g){
	}
}
