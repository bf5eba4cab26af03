/*
 * Base class for projectile scripts. Subclasses call its tag checks from their trigger handlers
 * and store the weapon currently being shot in _weapon. Awake looks up the infinite-mode UI only
 * in challenge or infinite mode.
 */
using UnityEngine;

public abstract class BaseBullet : MonoBehaviour {

	/// <summary>
	/// Stays null outside challenge and infinite modes.
	/// </summary>
	private infiniteModeUI gui_infinite;
	protected ShootableWeapon _weapon;
	
	// cache gui for challenge and infinite modes
	private void Awake(){
		string gameMode = Utility.getDataSave ().getGameMode ();
		// challenge or infinite 
		if (gameMode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE || gameMode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
			gui_infinite = GameObject.FindGameObjectWithTag ("inf_ui_code").GetComponent<infiniteModeUI> ();
	}

	/// <summary>
	/// Matches tags exactly: "enemy" or one of the three boss tags. Any other tag returns false,
	/// including enemy bullets.
	/// </summary>
	protected bool collidedWithCollidableEnemy(Collider2D _coll){
		if (_coll.tag == "enemy" 
			|| _coll.tag == "bossl10"
			|| _coll.tag == "bossl20"
			|| _coll.tag == "bossl30"
			) 
			return true;
		return false;
	}

	protected bool collidedWithPlayer(Collider2D _coll){
		if (_coll.tag == "Player")
			return true;
		return false;
	}

}
