using UnityEngine;

/// <summary>
/// Paused: entering shows the pause menu of the mode and stops time (Game.pauseGameActionStart).
/// Leaving is done by entering STATE_GAME_RUNNING, whose countdown brings time back.
/// </summary>
public sealed class StateGamePaused : FSMState<Game>
{
	private static readonly StateGamePaused instance = new StateGamePaused();

	// private constructor
	private StateGamePaused()
	{
		m_name = "paused";
	}

	// Gets the instance.
	public static StateGamePaused Instance {
		get {
			return instance;
		}
	}

	public override void Enter(Game g){
		g.pauseGameActionStart();
	}

	public override void Execute(Game g){
	}

	public override void Exit(Game g){
	}
}
