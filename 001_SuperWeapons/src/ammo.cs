/*
 * A pooled ammo pickup. It plays a sound when spawned and despawns itself 2.5 seconds later unless
 * setIsTaken runs first. On level 1, both paths call the game's AmmoTutOver when the tutorial for
 * the current input mode (swipe or touch) has not been shown yet.
 */
using UnityEngine;
using PathologicalGames;

public class ammo : MonoBehaviour {

	/// <summary>
	/// Set by setIsTaken and read through getIsTaken; OnSpawned clears it because pooled instances
	/// are reused.
	/// </summary>
	private bool isTaken;

	void OnSpawned(){
		isTaken = false;
		SoundSystem.playHealthGeneratedSound ();//play a note indicating new health generated.
		Invoke("destructCard",2.5f);
	}
	
	void destructCard () {

		DataSave _dataSave = Utility.getDataSave ();
		if (_dataSave.getActiveLevelNo() == 1) {
			if(_dataSave.isSwipeOn ()){
				if(!_dataSave.isSwipeTutShown ()){
					Utility.getGame().AmmoTutOver();
				}
			}
			
			if(!_dataSave.isSwipeOn ()){
				if(!_dataSave.isTouchTutShown ()){
					Utility.getGame().AmmoTutOver();
				}
			}
		}

		if(PoolManager.Pools["pooleffects"].IsSpawned(transform))
		{
			PoolManager.Pools["pooleffects"].Despawn(transform);
		}

	}

	public void setIsTaken(){
		player _player = Utility.getPlayer ();
		if (_player) {
			_player.destroyOutOfAmmoMessage();
		}
		SoundSystem.playPickup2sound ();
		DataSave _dataSave = Utility.getDataSave ();
		if (_dataSave.getActiveLevelNo() == 1) {
			if(_dataSave.isSwipeOn ()){
				if(!_dataSave.isSwipeTutShown ()){
					Utility.getGame().AmmoTutOver();
				}
			}
			
			if(!_dataSave.isSwipeOn ()){
				if(!_dataSave.isTouchTutShown ()){
					Utility.getGame().AmmoTutOver();
				}
			}
		}
		// Cancelling the pending timer keeps destructCard from running a second time for this
		// spawn.
		CancelInvoke ("destructCard");
		isTaken = true;
		destructCard ();
	}
	public bool getIsTaken(){
		return isTaken;
	}
}
