// The start: the game scenes (InfiniteMode, ChallengeMode, ChallengeBoss, Hardcore, Party, Multiplayer). Each holds
// the objects the game's scripts look up (jobs-gameplay §1.1): the camera with its shake, the object tagged Game with
// Game and a disabled Wavemanager, "touch" with a disabled SwipeDetector, the disabled infiniteModeUI tagged
// inf_ui_code, the wave number label, the left-edge UltimateDestroyer, the fence and its trigger, the bat position;
// the challenge scenes also hold the sheep.
// Everything else a run shows comes from the Assets table, made by the game's own code.
//
// Other files add to a game scene in GameSceneExtras(sceneName, game), run at the end of each game scene's build
// (game is the object tagged Game; its Game has woken, its Start runs on the first frame).
using UnityEngine;
using UnityEngine.UI;
using Constants;

public static partial class SceneBuilder
{
	static partial void GameSceneExtras(string sceneName, GameObject game);

	static partial void BuildGameScene(string name, ref bool built)
	{
		if (name != C_SCENE_NAMES.InfiniteMode && name != C_SCENE_NAMES.CHALLANGE_MODE_LEVEL
			&& name != C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL && name != C_SCENE_NAMES.HARCORE
			&& name != C_SCENE_NAMES.PARTY && name != C_SCENE_NAMES.MULTIPLAYER) {
			return;
		}
		GameObject game = GameScene();
		if (name == C_SCENE_NAMES.CHALLANGE_MODE_LEVEL || name == C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL) {
			Sheep();
		}
		GameSceneExtras(name, game);
		built = true;
	}

	/// <summary>The objects every game scene holds; Game is made last, since its Awake reads the camera and the
	/// kept DataSave, and its Start (next frame) the rest.</summary>
	public static GameObject GameScene()
	{
		Camera cam = MainCamera();
		cam.gameObject.AddComponent<_CameraShake>();

		// The touch router, turned on by Game.enableComponents.
		Place<SwipeDetector>("touch", s => s.enabled = false);

		// The in-play HUD script, turned on by player.Start (its Start needs the player's weapon).
		Place<infiniteModeUI>("infiniteModeUI", u => {
			u.gameObject.tag = "inf_ui_code";
			u.enabled = false;
		});

		// The HUD labels the game finds by tag: the wave number (survival, hardcore).
		GameObject hud = Canvas("hud");
		Label(hud, "currentwaveno", "1").gameObject.tag = "currentwaveno";

		// The left edge: an enemy entering ends (or scores) the run. Enemies carry the Rigidbody2D of the pair.
		// UltimateDestroyer removes whatever enters it and that thing's parent, so its layer (not picked by
		// taps) meets enemies only: not shots and pickups (pooled ones have the pool as parent), nor the wave
		// marker (its parent is the wave).
		int edgeLayer = LayerMask.NameToLayer("Ignore Raycast");
		foreach (string other in new[] { "Default", "itemCollectable", "waveParticle", "cards" }) {
			Physics2D.IgnoreLayerCollision(edgeLayer, LayerMask.NameToLayer(other));
		}
		GameObject edge = new GameObject("UltimateDestroyer");
		edge.layer = edgeLayer;
		edge.AddComponent<BoxCollider2D>().isTrigger = true;
		edge.AddComponent<UltimateDestroyer>();

		// The fence before the player, a piece per lane, and the trigger further right where enemies start their
		// fence-breaking fire. Lane heights as Lane.Initialize gives them for six lanes.
		Vector2 world = Utility.getScreenWidthFromWorldZero();
		float[] laneDen = { 6.6f, 3.85f, 2.6f, 2f, 1.6f, 1.39f };
		float fenceX = -world.x / 2 + world.x / 4.2f;
		for (int i = 0; i < laneDen.Length; i++) {
			GameObject piece = new GameObject("fence" + (i + 1));
			piece.layer = LayerMask.NameToLayer("fence");
			piece.transform.position = new Vector3(fenceX, Utility.PixelSpaceToWorldSpaceXY(0, Screen.height / laneDen[i]).y, 0f);
			BoxCollider2D box = piece.AddComponent<BoxCollider2D>();
			box.isTrigger = true;
			box.size = new Vector2(0.3f, 1f);
			piece.AddComponent<SpriteRenderer>();
			piece.AddComponent<fence>();
		}
		GameObject trigger = new GameObject("fencetrigger");
		trigger.layer = edgeLayer;
		trigger.transform.position = new Vector3(fenceX + world.x / 5f, 0f, 0f);
		BoxCollider2D tbox = trigger.AddComponent<BoxCollider2D>();
		tbox.isTrigger = true;
		tbox.size = new Vector2(0.2f, world.y);
		trigger.AddComponent<fencetrigger>();

		// Where bats come in (top left, above the sheep and within a bat's 15 s of flight of the first ones).
		GameObject batpos = new GameObject("batpos");
		batpos.tag = "batpos";
		batpos.transform.position = new Vector3(-world.x / 2 + world.x / 5, world.y / 2 - world.y / 10, 0f);

		// The Game object: Game with its Wavemanager, which starts disabled (its OnEnable builds the wave lists).
		Game g = Place<Game>("Game", c => {
			c.gameObject.tag = "Game";
			Wavemanager waves = c.gameObject.AddComponent<Wavemanager>();
			waves.enabled = false;
			c._waveManager = waves;
		});
		return g.gameObject;
	}

	/// <summary>The sheep: a column behind the player, left of the left edge, on the "sheep" layer, listed on
	/// Game top first, so a bat from above reaches its sheep before any other.</summary>
	static void Sheep()
	{
		Vector2 world = Utility.getScreenWidthFromWorldZero();
		for (int i = 0; i < C_GAME_CONSTANTS.TOTAL_SHEEPS; i++) {
			GameObject sheep = new GameObject("sheep" + (i + 1));
			sheep.layer = LayerMask.NameToLayer("sheep");
			sheep.transform.position = new Vector3(-world.x / 2 + 0.5f, world.y / 2 - 1f - i * 0.9f, 0f);
			sheep.AddComponent<CircleCollider2D>().radius = 0.25f;
			sheep.AddComponent<Sheep>();
		}
	}
}
