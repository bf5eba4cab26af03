/*
 * Needle of the prize wheel. It is armed once the wheel passes 100 degrees per second. The first
 * segment it enters after the wheel slows under 30 picks the prize by that collider's name, and
 * then the wheel is slowed and reset.
 */
using UnityEngine;
using PathologicalGames;

public class spinneedle : MonoBehaviour {
	public spinwheel _spinwheel;
	/// <summary>
	/// Lets OnTriggerStay2D reset the wheel at most once per spin; spinwheel sets it true again
	/// when a new spin starts.
	/// </summary>
	private bool _stayHackEnabled;

	private string selectedObj;

	private bool enableneedle;

	// Use this for initialization
	void Start () {
		_stayHackEnabled = true;
		enableneedle = false;
	}

	public void setStayHackEnabledTo(bool val){
		_stayHackEnabled = val;
	}

	void OnTriggerStay2D(Collider2D _coll){
		// Covers a wheel that drops below 30 while the needle stays inside one segment, where no
		// new enter event fires; this path only resets and gives no prize.
		if (_spinwheel.rigidbody2D.angularVelocity < 30f && enableneedle && _stayHackEnabled) {
			_stayHackEnabled = false;		
			_spinwheel.resetRotating ();
		}
	}

	void OnTriggerEnter2D(Collider2D _coll){
		DataSave _dataSave = Utility.getDataSave ();

		if (_spinwheel.rigidbody2D.angularVelocity > 100f) {
			enableneedle = true;		
		}

		if (_spinwheel.rigidbody2D.angularVelocity < 30f && enableneedle) {
			// Cutting the speed to 1 leaves the wheel nearly still on the segment just entered.
			_spinwheel.rigidbody2D.angularVelocity = 1;
			_spinwheel.rigidbody2D.angularDrag = 0.999999f;
			_spinwheel.rigidbody2D.drag = 0.999f;

			selectedObj = _coll.name;
			enableneedle = false;
			bool showsomemsg = false;
			// Any other collider name gives no prize, and prizeWonInSpin is then skipped.
			if (selectedObj == "coinmultiplier") {
				_dataSave.changeCoinMulIncFor(5);
				PoolManager.Pools["pooleffects"].Spawn("fireworks");
				SoundSystem.playSpinWinSound();
				Utility.getDataSave().showImportantMessages("You won coin 5x multiplier.");
				showsomemsg = true;
			}else if (selectedObj == "10000coins") {
				_dataSave.incAndSaveCoins(10000);
				PoolManager.Pools["pooleffects"].Spawn("fireworks");
				SoundSystem.playSpinWinSound();
				Utility.getDataSave().showImportantMessages("You won 10000 Coins.");
				showsomemsg = true;
			}else if (selectedObj == "1000coins") {
				_dataSave.incAndSaveCoins(1000);
				PoolManager.Pools["pooleffects"].Spawn("fireworks");
				SoundSystem.playSpinWinSound();
				Utility.getDataSave().showImportantMessages("You won 1000 Coins.");
				showsomemsg = true;
			}else if (selectedObj == "500coins") {
				_dataSave.incAndSaveCoins(500);
				PoolManager.Pools["pooleffects"].Spawn("fireworks");
				SoundSystem.playSpinWinSound();
				Utility.getDataSave().showImportantMessages("You won 500 Coins.");
				showsomemsg = true;
			}

			_spinwheel.resetRotating ();

			if(showsomemsg){
				_dataSave.prizeWonInSpin();
			}
		}
	}

}
