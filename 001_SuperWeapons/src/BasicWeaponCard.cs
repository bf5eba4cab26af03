/*
 * Implements the weapon card that can drop in the field and be picked up, or be put straight into
 * the bag as a default or challenge-mode weapon. `createCard` may load and spawn a falling card
 * model that stops after a random delay. `picked` then either discards the card or turns it into a
 * weapon component in the player's bag. `setDefaultWeaponCard` and `addChallengeModeWeaponCard`
 * skip the model and only build the weapon, hand it to the player and register the card with the
 * bag. `_player` is only filled in `Start`, so `picked` relies on `Start` having run while the
 * game was not over.
 */
using UnityEngine;

public class BasicWeaponCard : AbstractWeaponCard {

	private void Awake () {
		// The success flag starts false and is only set true in the successful branch of `picked`.
		_weaponsuccPicked = false;
		name = Constants.C_CARDS.BASIC_CARDS.WEAPON_CARD.NAME;
		setMainName (Constants.C_CARDS.NAMES.WEAPON_CARD);
		setName (Constants.C_CARDS.NAMES.WEAPON_CARD);
	}

	/// <summary>
	/// Outcomes are checked in a set order. If the weapon is already held or boxed, the card is
	/// destroyed. Otherwise, if the bag is full, the card is destroyed and the max-weapon message
	/// is shown. Otherwise the weapon is created and the card is added to the bag.
	/// </summary>
	public void picked(){
		_weaponsuccPicked = false;
		SoundSystem.playWeaponPickSound ();

		// Duplicates are rejected before the capacity check, so a full bag holding the same weapon
		// shows the "already have it" message.
		if ((playerIsUsingIt() || isThereInWeaponBox())) {
			Utility.getGame().alreadyHaveIt();
			Destroy (_model.gameObject);
			Destroy (gameObject);
		}
		else {
			// The count is compared with `>=`, so with a carry power of 3 and 3 weapons in the bag
			// the pickup is refused.
			if ((_player.getBag ().noOfWeaponsInBag () >= _player.getWeaponCarryPower ())) {
				SoundSystem.playPickup2sound ();
				Destroy (_model.gameObject);
				Destroy (gameObject);
				Utility.getGame ().maxWeaponMessage ();
			} else {
				_weaponsuccPicked = true;
				PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("stretcheffect", Vector3.zero, Quaternion.identity);
				Utility.getGame ().showQuickTip ("New weapon: " + _contains);

				// The weapon type comes only from `_contains`. A name that matches none of these
				// leaves `_weaponS` as it was.
				if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER) {
					 _weaponS = new GameObject ("Rocket launcher").AddComponent<Rocketlauncher> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
					_weaponS = new GameObject ("PLASMAGUN").AddComponent<Plasmagun> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER) {
					_weaponS = new GameObject ("FlameThrower").AddComponent<FlameThrower> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN) {
					_weaponS = new GameObject ("ElectricGun").AddComponent<ElectricGun> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
					_weaponS = new GameObject ("Pistol").AddComponent<Pistol> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
					_weaponS = new GameObject ("Chaingun").AddComponent<Chaingun> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
					_weaponS = new GameObject ("GravityGun").AddComponent<GravityGun> ();
				} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN) {
					_weaponS = new GameObject ("Bazooka").AddComponent<Bazooka> ();
				}
				Utility.getDataSave ().weaponPicked (_contains);

				Utility.getGame ().incrementWeaponCollectedFromBox ();
				// The card is hidden instead of destroyed, because the bag keeps this card, and
				// `getCardSWeapon` exposes its weapon through it.
				_player.addToBag (this);
				_weaponS.InstantiateWeaponFromCard ();
				Utility.hideShowObject (_model, false, "active");
				Utility.hideShowObject (gameObject, false, "active");
				// This runs after the card is in the bag and the weapon is instantiated, so the
				// switch can see the new weapon.
				_player.newWeaponSwitch ();
			}
		}
		
	}

	public ShootableWeapon getCardSWeapon(){
		return _weaponS;
	}

	void Start () {
		// Once the game is over `_player` stays unset, so `picked` must not be reached in that
		// state.
		if (!Utility.getGame().isGameOver()) {
			_player = Utility.getPlayer().GetComponent<player> ();
		}
	}

	/// <summary>
	/// Builds the weapon for a challenge-mode loadout and files the card under the bag without
	/// spawning any pickup model.
	/// </summary>
	public void addChallengeModeWeaponCard(string contains) {
		_contains = contains;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
			_weaponS = new GameObject ("PISTOL").AddComponent<Pistol> ();
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
			_weaponS = new GameObject ("PlasmaGun").AddComponent<Plasmagun> ();
		} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
			_weaponS = new GameObject ("ChainGun").AddComponent<Chaingun> ();
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER ) {
			_weaponS = new GameObject ("RocketLauncher").AddComponent<Rocketlauncher>();
		} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
			_weaponS = new GameObject ("GravityGun").AddComponent<GravityGun>(); 
		}  else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER) {
				_weaponS = new GameObject ("FlameThrower").AddComponent<FlameThrower> ();
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN) {
			_weaponS = new GameObject ("ElectricGun").AddComponent<ElectricGun>();
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN) {
			_weaponS = new GameObject ("Bazooka").AddComponent<Bazooka>();
		}

		// An empty name skips registering a weapon with the player, but the card is still parented
		// to and added to the bag below.
		if(_contains != string.Empty){
			Utility.getPlayer().setChallengeModeWeapons(_weaponS);
		}

		gameObject.transform.parent = Utility.getBag().gameObject.transform;
		Utility.getBag (). addToBag (this);
	}

	/// <summary>
	/// Builds a starting weapon. Each recognised name marks the card shootable and makes that
	/// weapon the player's current default. An unrecognised name still adds the card to the bag.
	/// </summary>
	public void setDefaultWeaponCard(string contains){
		_contains = contains;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
			shootableCard = true;
			_weaponS = new GameObject ("PISTOL").AddComponent<Pistol> ();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
			shootableCard = true;
			_weaponS = new GameObject ("PlasmaGun").AddComponent<Plasmagun> ();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
			shootableCard = true;
			_weaponS = new GameObject ("ChainGun").AddComponent<Chaingun> ();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER ) {
			shootableCard = true;
			_weaponS = new GameObject ("RocketLauncher").AddComponent<Rocketlauncher>();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
			shootableCard = true;
			_weaponS = new GameObject ("GravityGun").AddComponent<GravityGun>(); 
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER) {
			shootableCard = true;
			_weaponS = new GameObject ("FlameThrower").AddComponent<FlameThrower> ();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN) {
			shootableCard = true;
			_weaponS = new GameObject ("ElectricGun").AddComponent<ElectricGun>();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN) {
			shootableCard = true;
			_weaponS = new GameObject ("Bazookagun").AddComponent<Bazooka>();
			Utility.getPlayer().setDefaultCurrentShootWeapon(_weaponS);
		}

		gameObject.transform.parent = Utility.getBag().gameObject.transform;
		Utility.getBag (). addToBag (this);
	}


	/// <summary>
	/// Only when no permission flag is set is a falling card model loaded and spawned. Example: a
	/// plasma gun at wave 5 passes the `waveNo &lt; 7` test, so nothing is spawned. At wave 8 the
	/// test fails and the plasma card model is created.
	/// </summary>
	public void createCard(Vector3 position , string contains){ 
		_contains = contains; 
		bool creationPermission = false;
		int waveNo = Utility.getGame().getWaveManager().getCurrentWaveNo();
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER && waveNo < 10)
			creationPermission = true;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN && waveNo < 15)
			creationPermission = true;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN && waveNo < 15)
			creationPermission = true;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER && waveNo < 10)
			creationPermission = true;
		if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN && waveNo < 7)
			creationPermission = true;

		if (!creationPermission) {
			if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_PLASMA_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_ROCKET_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_FLAME_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_CHAIN_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_PISTOL_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_GRAVITY_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_ELECTRIC_GUN) as GameObject;
			} else if (_contains == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN) {
				_model = Resources.Load (Constants.C_Paths.BASIC_WEAPON_CARD_BAZOOKA) as GameObject;
			}

			// `Resources.Load` cast with `as` yields null for an unknown name or a missing asset.
			// In that case no model and no stop timer are created.
			if (_model != null) {
				int modelLayer = LayerMask.NameToLayer ("cards");
				_model = Instantiate (_model, position, Quaternion.identity) as GameObject;
				_model.transform.parent = gameObject.transform;
				// The model and this card object are both put on the "cards" layer so they share
				// that layer's collision and raycast settings.
				_model.gameObject.layer = modelLayer;
				gameObject.layer = modelLayer;

				// The drift speed scales with the physics step. With a fixed step of 0.02 s the
				// card falls at 1 unit per second.
				_model.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, -50f * Time.fixedDeltaTime);

				// An integer from 70 to 90 divided by 10 gives a stop delay of about 7 to 9
				// seconds. For example, 75 gives 7.5 s.
				float time = ExtRandom<int>.getRandomNo (70, 90) / 10f;
				Invoke ("stopItem", time);
			}
		}
	}
		
	/// <summary>
	/// The `time` argument is not used. The delay is always 3 seconds, and nothing is scheduled
	/// once `_model` is gone.
	/// </summary>
	public void destroyItemIn(float time){
		if(_model)
			Invoke ("DestroyCard",3f);
	}

	/// <summary>
	/// Called by `Invoke` from `createCard`. It halts the model's drift and then schedules the
	/// card's removal.
	/// </summary>
	public void stopItem(){
		if (_model) {
			_model.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			destroyItemIn (5f);
		}
	}
}
