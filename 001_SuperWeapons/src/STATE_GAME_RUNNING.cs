using UnityEngine;

/// <summary>
/// Play goes on: entered on resume (Game.resumeGame and the pause toggle), it takes the pause menu
/// down and starts the resume countdown.
/// </summary>
public sealed class STATE_GAME_RUNNING : FSMState<Game>
{
	private static readonly STATE_GAME_RUNNING instance = new STATE_GAME_RUNNING();

	// private constructor
	private STATE_GAME_RUNNING()
	{
		m_name = "running";
	}

	// Gets the instance.
	public static STATE_GAME_RUNNING Instance {
		get {
			return instance;
		}
	}

	public override void Enter(Game g){
		g.resumeGameActionStart();
	}

	public override void Execute(Game g){
	}

	public override void Exit(Game g){
	}
}
