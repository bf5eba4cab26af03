/*
 * Sets up the gameplay scene and runs the in-game tutorial for the Game component. loadPrefabs
 * spawns the player bag, the pause button, the player at an x offset that depends on aspect ratio,
 * and a mode-specific enemy bar and next-wave detector. initializeLane builds the lanes, and
 * enableComponents switches on input and wave logic. Achievement observers are added only for
 * achievements not yet saved as done, and showAchievementBlock shows a pooled banner for two
 * seconds. The tutorial steps are chained through Invoke and vp_Timer callbacks that share the
 * pooled hand, handHelpText and handArrow objects, and they place those objects as fractions of
 * instPos.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
 
public partial class Game: MonoBehaviour
{
	/// <summary>
	/// Returns the banner to the "pooleffects" pool if one is showing, then clears the field so the
	/// next showAchievementBlock spawns a fresh one. It is reached through Invoke by name, so
	/// renaming it also means changing that string.
	/// </summary>
	void hideachBlock (){
		if (achievementBlock != null) {
			PoolManager.Pools ["pooleffects"].Despawn (achievementBlock);
		}
		achievementBlock = null;
	}

	/// <summary>
	/// Spawns a banner only when none is showing. Set achievementBlockText and
	/// achievementBlockIcon, which is a Resources path to a sprite, before calling this.
	/// </summary>
	void showAchievementBlock(){
		Debug.Log ("showing achievement block");
		if (achievementBlock == null) {
			SoundSystem.playAchievementDownSound ();
			achievementBlock = PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("acheivementbargameplay", new Vector3 (0, 0, 0), Quaternion.identity);
			// Relies on the prefab layout: child 0 of the root is a canvas whose child 0 holds a
			// Text and whose child 1 holds an Image. A missing component is skipped, but a missing
			// child index throws.
			RectTransform canvas = achievementBlock.transform.GetComponent<RectTransform> ().GetChild (0).GetComponent<RectTransform> ();
			if (canvas) {
				Text achText = canvas.transform.GetChild (0).GetComponent<Text> ();
				Image achImg = canvas.transform.GetChild (1).GetComponent<Image> ();
				if (achText) {
					achText.text = achievementBlockText;
				}
				if (achImg) {
					achImg.sprite = Resources.Load<Sprite> (achievementBlockIcon);
				}
			}
		}
		// Every call schedules a hide, even when a banner is already up. The first pending hide to
		// fire, two seconds after the earliest call, removes the banner.
		Invoke ("hideachBlock", 2f);	
	}

	/// <summary>
	/// Subscribes this Game to each achievement's notification only while its saved state is not
	/// the string "true". Any other returned value counts as not done, and achievements already
	/// done get no observer here.
	/// </summary>
	void addAchievementDotifications(){
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_block_ebullets100) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_block_ebullets100);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_collect_10000coins) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_collect_10000coins);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_collect_5000coins) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_collect_5000coins);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_collect_local_1000coins) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_collect_local_1000coins);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_complete_10cha_3stars) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_complete_10cha_3stars);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_diein15sec) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_diein15sec);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_move_500_lane) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_move_500_lane);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_equip_all_weapons) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_equip_all_weapons);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill_30_1min) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill_30_1min);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill_50_fence) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill_50_fence);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_gravitygun) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_gravitygun);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_pistol) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_pistol);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_rocket) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_rocket);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_plasma) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_plasma);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_chaingun) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_chaingun);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill100_enemies) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill100_enemies);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_kill5000_enemies) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_kill5000_enemies);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_survive_10_nohit) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_survive_10_nohit);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_survive_10_waves) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_survive_10_waves);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_survive_30_waves) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_survive_30_waves);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_touch_monster_10) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_touch_monster_10);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_use_pistol_5waves) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_use_pistol_5waves);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_complete_all_cha_3stars) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_complete_all_cha_3stars);
		}
		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_survive_50_waves) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_survive_50_waves);
		}

		if (Utility.getDataSave ().isAchievementDone (Constants.C_ACHIEVEMENTS.A_complete_10cha_3stars) != "true") {
			NotificationCenter.DefaultCenter.AddObserver (this, NotificationList.A_complete_10cha_3stars);
		}
	}

	/// <summary>
	/// Unity's bool conversion treats a destroyed object as false, so callers get null instead of a
	/// destroyed reference.
	/// </summary>
	public GameObject getEnemyInHOuseBar(){
		if (enemyInHouseBar) {
			return enemyInHouseBar;
		}
		return null;
	}

	/// <summary>
	/// Puts the pause button near the top-right corner by converting a pixel point to world space,
	/// with z set to UI_Z_VALUE. Screen.width and Screen.height are ints, so division by 17 or 15
	/// truncates. On 1920x1080 the default point is (1920-112, 1080-72) = (1808, 1008). Party mode
	/// gives (1920-369.23, 1080-63) = (1550.77, 1017).
	/// </summary>
	void loadPauseBtn(){
		pauseBtn = (GameObject)Resources.Load (Constants.C_Paths.PAUSE_BTN);
		Vector2 screenWidthFromWorld = Vector2.zero;
		if (m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER) {
			screenWidthFromWorld = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (Screen.width-(Screen.width/5.2f), Screen.height-(Screen.height/17)));
		}else{
			
		
		screenWidthFromWorld = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (Screen.width-(Screen.width/17), Screen.height-(Screen.height/15)));
		}
		// If the resource fails to load, pauseBtn stays null and no button appears.
		if (pauseBtn) {
			pauseBtn = (GameObject)Instantiate (pauseBtn, new Vector3 (screenWidthFromWorld.x, screenWidthFromWorld.y, Constants.C_GAME_CONSTANTS.UI_Z_VALUE), Quaternion.identity);
		}
	}

	/// <summary>
	/// Positions are fractions of the visible world size that getScreenWidthFromWorldZero returns.
	/// The enemy-bar and detector fields are set only for the modes handled below.
	/// </summary>
	void loadPrefabs(){
		Vector2 screenWidthFromWorld = Utility.getScreenWidthFromWorldZero ();
		playerBag = (GameObject)Resources.Load (Constants.C_Paths.PLAYER_BAG);
		playerBag = (GameObject)Instantiate (playerBag);

		loadPauseBtn ();

		inf_enemybar = GameObject.FindGameObjectWithTag ("inf_enemybar");
		_player = (GameObject)Resources.Load (Constants.C_Paths.PLAYER_PREFAB);
		float res = m_dataSave.getCurrentScreenRes ();
		// When deltaRes is within ±0.01, the base start position is shifted left by a seventieth
		// of the width. Otherwise the saved aspect ratio picks the shift. For example, 1.6 gives
		// +w/100, 1.5 gives +w/40, 1.778 falls in (1.77, 1.79) and gives -w/30, and above 1.79
		// gives -w/27. Gaps such as 1.52–1.58 and ratios such as 1.333 take the default +w/30.
		// With w = 30, that default adds 1 world unit.
		if (deltaRes <= 0.01f && deltaRes >= -0.01f) {
			_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) - (screenWidthFromWorld.x / 70), 0, 0), Quaternion.identity);
		} else {
			if (res >= 1.59f && res <= 1.61f) {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) + (screenWidthFromWorld.x / 100), 0, 0), Quaternion.identity);
			} else if (res >= 1.49f && res <= 1.51f) {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) + (screenWidthFromWorld.x / 40), 0, 0), Quaternion.identity);
			} else if (res >= 1.46f && res <= 1.47f) {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) + (screenWidthFromWorld.x / 35), 0, 0), Quaternion.identity);
			} else if (res > 1.77f && res < 1.79f) {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) - (screenWidthFromWorld.x / 30), 0, 0), Quaternion.identity);
			} else if (res > 1.79) {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) - (screenWidthFromWorld.x / 27), 0, 0), Quaternion.identity);
			} else {
				_player = (GameObject)Instantiate (_player, new Vector3 (-screenWidthFromWorld.x / 2 + (screenWidthFromWorld.x / Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X) + (screenWidthFromWorld.x / 30), 0, 0), Quaternion.identity);
			}
		}


		// The x term reduces to 0, so this point is horizontally centred, one seventh of the
		// height below the top edge.
		Vector2 nextWaveDetectorSpawnPoint = new Vector2 (-screenWidthFromWorld.x / 2+ screenWidthFromWorld.x / 2, screenWidthFromWorld.y / 2 - (screenWidthFromWorld.y / 7));
		// Challenge mode spawns a detector, then a bar that depends on the level. Levels that are
		// multiples of 10 get the boss bar at the top plus a "BOSS LEVEL" label at x = w/2.4 near
		// the bottom. Other levels get only the level-number label at x = w/2.5.
		if (m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE) {
			//load and spawn next wave detctor object
			_nextWaveDetector = (GameObject)Resources.Load (Constants.C_Paths.NEXT_WAVE_DETECTOR);
			_nextWaveDetector = (GameObject)Instantiate (_nextWaveDetector);

			//load the enemy bar
			if (getChallengeWaveType () == "boss") {
				enemyInHouseBar = Utility.loadResource (Constants.C_Paths.BAR_BOSS_TEXTURE);
				enemyInHouseBar = (GameObject)Instantiate (enemyInHouseBar, nextWaveDetectorSpawnPoint, Quaternion.identity);
				Vector2 bossLevelSpawnPoint = new Vector2 (screenWidthFromWorld.x / 2.4f, -screenWidthFromWorld.y / 2 + screenWidthFromWorld.y / 24);
				GameObject barBoss = Utility.loadResource (Constants.C_Paths.BAR_BACKGROUND_LEVEL_NO_TEXTURE);
				barBoss = (GameObject)Instantiate (barBoss, bossLevelSpawnPoint, Quaternion.identity);
				RectTransform barrect = barBoss.GetComponent<RectTransform> ();
				// Each label prefab must have a Text on child 0 of its root RectTransform.
				barrect.GetChild (0).GetComponent<Text> ().text = "BOSS  LEVEL";
			}else{
				Vector2 normalEnemyBarSpawnPoint = new Vector2 (screenWidthFromWorld.x / 2.5f, -screenWidthFromWorld.y / 2 + screenWidthFromWorld.y / 24);
				enemyInHouseBar = Utility.loadResource (Constants.C_Paths.BAR_BACKGROUND_LEVEL_NO_TEXTURE);
				enemyInHouseBar = (GameObject)Instantiate (enemyInHouseBar, normalEnemyBarSpawnPoint, Quaternion.identity);
				RectTransform barrect = enemyInHouseBar.GetComponent<RectTransform> ();
				barrect.GetChild (0).GetComponent<Text> ().text = "LEVEL  NO: "+ m_levelNo.ToString();
			}

		}


		else  if (m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE || m_mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE) {
			Vector2 enemyBarSpawnPoint = new Vector2(screenWidthFromWorld.x/2.4f,-screenWidthFromWorld.y/2 + screenWidthFromWorld.y/24);
			//load and spawn enemy bar
			enemyInHouseBar = Utility.loadResource (Constants.C_Paths.BAR_BACKGROUND_ENEMY_TEXTURE);
			enemyInHouseBar = (GameObject)Instantiate (enemyInHouseBar, enemyBarSpawnPoint, Quaternion.identity);

			// The scene must contain an object tagged "currentwaveno" with a Text. Otherwise the
			// lookup returns null and GetComponent throws.
			nextWaveNumberText = GameObject.FindGameObjectWithTag ("currentwaveno").GetComponent<Text> ();

			//load and spawn next wave detctor object
			_nextWaveDetector = (GameObject)Resources.Load (Constants.C_Paths.NEXT_WAVE_DETECTOR);
			_nextWaveDetector = (GameObject)Instantiate (_nextWaveDetector);




		}




		// By this point _player refers to the scene instance rather than the prefab, so the cached
		// component is the live one.
		__player = _player.GetComponent<player> ();
	}



	/// <summary>
	/// Lane numbers start at 1, so lane n sits at list index n-1. The list of enemies in the house
	/// is reset to empty here as well.
	/// </summary>
	void initializeLane(){
		_noOfLanesInLevel = Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL;
		_laneList = new ArrayList (_noOfLanesInLevel);
		_enemiesInHouse = new List<AbstractEnemy> ();
		for (int i = 0; i < _noOfLanesInLevel; i++) {
			Lane lane=new Lane();
			lane.Initialize(i+1);
			_laneList.Add(lane);
		}
	}

	/// <summary>
	/// Call this only after loadPrefabs, since it dereferences _player and _nextWaveDetector. It
	/// also needs _waveManager and an object named "touch". In challenge mode the detector is left
	/// in whatever enabled state its prefab has.
	/// </summary>
	void enableComponents(){
		_player.GetComponent<player> ().enabled = true;
		_waveManager.GetComponent<Wavemanager> ().enabled = true;
		GameObject.Find ("touch").GetComponent<SwipeDetector> ().enabled = true;
		if (m_mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE || m_mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE) {
			_nextWaveDetector.GetComponent<nextWaveDetector> ().enabled = true;
		}
	}

	/// <summary>
	/// Leaves the player and the detector alone, matching loadPrefabs, which spawns no detector in
	/// party mode.
	/// </summary>
	void enablePartymodeComponents(){

		_waveManager.GetComponent<Wavemanager> ().enabled = true;
		GameObject.Find ("touch").GetComponent<SwipeDetector> ().enabled = true;

	}


	public int getChallengeNo(){
		return m_levelNo;
	}

	/// <summary>
	/// A level whose number is divisible by 10 is "boss". For example, 10 and 20 give "boss", 7
	/// gives "enemy", and 0 also gives "boss".
	/// </summary>
	public string getChallengeWaveType(){
		if (m_levelNo % 10 == 0) {
			return "boss";
		}
		return "enemy";
	}

	/// <summary>
	/// Returns the stored wave type, which is independent of the modulo rule above.
	/// </summary>
	public EnumData.WAVE_TYPE getChallengeWaveType_EZB(){
		return m_waveType_challenge;
	}

	/*stepcomplete is called when the user completes the current step*/
	public void stepCompleteTouch (){
		// The saved hand-tutorial step selects where the hand and text reappear. Any value other
		// than 1–3 does nothing.
		int tapTut = Utility.getDataSave ().getHandTut ();

		if (tapTut == 1) {
			Debug.LogError ("hehe22");
			// Nothing happens unless hand is already assigned, so the first hand must have been
			// spawned before this runs.
			if (hand) {
				// Despawning and then spawning again moves both pooled objects to the new step's
				// position. With instPos.y = 10, the hand's y is -1.97 at step 1, 2.5 at step 2
				// and 1.25 at step 3.
				if (PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					PoolManager.Pools ["pooleffects"].Despawn (hand);
				}
				if (PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					hand = PoolManager.Pools ["pooleffects"].Spawn ("hand", new Vector3 (-instPos.x/16, -instPos.y/2 + instPos.y/3.3f, 0), Quaternion.identity);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					handHelpText = PoolManager.Pools ["pooleffects"].Spawn ("handtuttext", new Vector3 (0, -instPos.y/2 + instPos.y/10, 0), Quaternion.identity);
				}
				Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
				textMsg.text = "TAP  TO  MOVE";
				Animator hand_Animator = hand.GetComponent<Animator> ();
				if (hand_Animator) {
					// Clears the other gesture flags before setting "tap", so only one hand
					// animation is requested.
					hand_Animator.SetBool ("longswipeup", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("longswipedown",false);
					hand_Animator.SetBool ("swipedown", false);
					hand_Animator.SetBool ("tap", true);
				}
			}
		} else if (tapTut == 2) {
			Debug.LogError ("hehe22");
			if (hand) {
				if (PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					PoolManager.Pools ["pooleffects"].Despawn (hand);
				}
				if (PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					hand = PoolManager.Pools ["pooleffects"].Spawn ("hand", new Vector3 (-instPos.x/16, 0 + instPos.y/4f, 0), Quaternion.identity);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					handHelpText = PoolManager.Pools ["pooleffects"].Spawn ("handtuttext", new Vector3 (0, -instPos.y/5 + instPos.y/4f, 0), Quaternion.identity);
				}
				Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
				textMsg.text = "TAP  TO  MOVE";
				Animator hand_Animator = hand.GetComponent<Animator> ();
				if (hand_Animator) {
					hand_Animator.SetBool ("longswipeup", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("longswipedown",false);
					hand_Animator.SetBool ("swipedown", false);
					hand_Animator.SetBool ("tap", true);
				}
			}
		} else if (tapTut == 3) {
			Debug.LogError ("hehe22");
			if (hand) {
				if (PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					PoolManager.Pools ["pooleffects"].Despawn (hand);
				}
				if (PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					hand = PoolManager.Pools ["pooleffects"].Spawn ("hand", new Vector3 (-instPos.x/16, 0 + instPos.y/8, 0), Quaternion.identity);
				}
				if (!PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
					handHelpText = PoolManager.Pools ["pooleffects"].Spawn ("handtuttext", new Vector3 (0, -instPos.y/5 + instPos.y/8, 0), Quaternion.identity);
				}
				Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
				textMsg.text = "TAP  TO  MOVE";
				Animator hand_Animator = hand.GetComponent<Animator> ();
				if (hand_Animator) {
					hand_Animator.SetBool ("longswipeup", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("longswipedown",false);
					hand_Animator.SetBool ("swipedown", false);
					hand_Animator.SetBool ("tap", true);
				}
				// Step 3 ends the tap lesson: "GREAT!" shows, the hand goes away, the text is
				// hidden after 0.5 s, and the coin lesson starts after 2 s.
				textMsg.text = "GREAT!";
				if (PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
					PoolManager.Pools ["pooleffects"].Despawn (hand);
				}
				Invoke ("hideGreatTextMsg", 0.5f);
				Invoke ("addCoinToGameTut", 2.0f);
			}

		}
	}
	/// <summary>
	/// Handles the swipe lesson: step 1 leads to swipe down, 2 to long swipe up, 3 to long swipe
	/// down, and 4 finishes. handHelpText must be spawned beforehand, because its child is read
	/// before any check.
	/// </summary>
	public void stepComplete (){
		int swipeTut = Utility.getDataSave ().getHandTut ();

		Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
		if (swipeTut == 1) {
			if (hand && textMsg) {
				Animator hand_Animator = hand.GetComponent<Animator> ();
				textMsg.text = "Swipe  Down";
				// Turns the arrow 180° about its own forward axis, so its direction alternates
				// with each step.
				handArrow.transform.Rotate(handArrow.transform.forward,180);
				if (hand_Animator) {
					hand_Animator.SetBool ("longswipeup", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("longswipedown",false);
					hand_Animator.SetBool ("swipedown", true);
				}
			}
		} else if (swipeTut == 2) {
			if (hand && textMsg) {
				Animator hand_Animator = hand.GetComponent<Animator> ();
				textMsg.text = "Long  Swipe  UP ";
				handArrow.transform.Rotate(handArrow.transform.forward,180);
				if (hand_Animator) {
					hand_Animator.SetBool ("swipedown", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("longswipedown",false);
					hand_Animator.SetBool ("longswipeup", true);
				}
			}
		} else if (swipeTut == 3) {
			if (hand && textMsg) {
				Animator hand_Animator = hand.GetComponent<Animator> ();
				textMsg.text = "Long  Swipe  DOWN ";
				handArrow.transform.Rotate(handArrow.transform.forward,180);
				if (hand_Animator) {
					hand_Animator.SetBool ("longswipeup", false);
					hand_Animator.SetBool ("swipeup", false);
					hand_Animator.SetBool ("swipedown", false);
					hand_Animator.SetBool ("longswipedown",true);
				}
			}
		}else if (swipeTut == 4){
			// Ends the swipe lesson with the same timing as tap step 3, and also removes the
			// arrow.
			textMsg.text = "GREAT!";
			PoolManager.Pools ["pooleffects"].Despawn (handArrow);
			PoolManager.Pools ["pooleffects"].Despawn (hand);
			Invoke ("hideGreatTextMsg", 0.5f);
			Invoke ("addCoinToGameTut", 2.0f);
		}
	}

	/// <summary>
	/// Invoked by name 0.5 s after "GREAT!" appears.
	/// </summary>
	void hideGreatTextMsg(){
		PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
	}

	/// <summary>
	/// Instantiates the coin at world (0, 5, 1) rather than taking it from the pool. vp_Timer hands
	/// that instance to stopCoin_Tut 2.5 s later.
	/// </summary>
	void addCoinToGameTut(){
		float x = 0;
		float y = 5;
		GameObject coin = Utility.loadResource (Constants.SKY_ITEMS.coinSky);
		coin = (GameObject)Instantiate(coin,new Vector3(x,y,1),Quaternion.identity);
		vp_Timer.In (2.5f,stopCoin_Tut,coin);
	}
	/// <summary>
	/// Freezes the coin, then places the hand just above and to the right of it, by instPos.x/53
	/// and instPos.y/20. The help text is spawned only when the hand has an Animator.
	/// </summary>
	void stopCoin_Tut(object obj){
		GameObject tut_coin = (GameObject)obj;
		tut_coin.GetComponent<Coin>().stopItemTut();

		Vector2 pos = new Vector2 (tut_coin.transform.position.x+(instPos.x/53f),tut_coin.transform.position.y+(instPos.y/20f));
		hand = PoolManager.Pools ["pooleffects"].Spawn ("hand", pos, Quaternion.identity);
		Animator hand_Animator = hand.GetComponent<Animator> ();
		if (hand_Animator) {
			handHelpText = PoolManager.Pools ["pooleffects"].Spawn ("handtuttext", new Vector3 (instPos.x/6, 0, 0), Quaternion.identity);
			Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
			textMsg.text = "TAP  ON  THE  COIN";
			hand_Animator.SetBool ("longswipeup", false);
			hand_Animator.SetBool ("swipeup", false);
			hand_Animator.SetBool ("swipedown", false);
			hand_Animator.SetBool ("longswipedown",false);
			hand_Animator.SetBool ("tap", true);
		}
	}

	/// <summary>
	/// Removes the hand and text, then waits 1 s for startWeapons. startWeapons waits another 1 s
	/// before invoking showWeaponsSwipeHelp, so the gap is 2 s in total.
	/// </summary>
	public void coinLevel1TutComplete(){
		PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
		PoolManager.Pools ["pooleffects"].Despawn (hand);

		Invoke ("startWeapons", 1.0f);
	}
	/// <summary>
	/// The player check runs when this fires, not when it was scheduled. If _player is gone, the
	/// chain stops here.
	/// </summary>
	void startWeapons(){
		if (_player) {
			Invoke ("showWeaponsSwipeHelp", 1.0f);
		}
	}

	/// <summary>
	/// Each object is checked with IsSpawned before despawning, so calling this twice is harmless.
	/// The monster step follows 0.8 s later.
	/// </summary>
	public void swipeTutComplete(){
		if (PoolManager.Pools ["pooleffects"].IsSpawned (handArrow2)) {
			PoolManager.Pools ["pooleffects"].Despawn (handArrow2);
		}
		if (PoolManager.Pools ["pooleffects"].IsSpawned (hand)) {
			PoolManager.Pools ["pooleffects"].Despawn (hand);
		}
		if (PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
			PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
		}
		Invoke ("showFukingMonsterTut", 0.8f);
	}
	/// <summary>
	/// The flag lets this run at most once per Game instance. It builds a bare object with
	/// SimpleMovingEnemy on lane 1 at x = instPos.x/3, detaches it from its creation observer,
	/// marks it as the tutorial monster, and passes it on after 0.5 s.
	/// </summary>
	void showFukingMonsterTut(){
		if (!fukingMonsterTutShown) {
			int laneNo = 1;
			fukingMonsterTutShown = true;
			GameObject skel = new GameObject ("TutMonster");
			SimpleMovingEnemy _simpleMovingEnemy = skel.AddComponent<SimpleMovingEnemy> ();
			float y = getLaneByLaneNo (laneNo).GetWorldYCoord ();
			_simpleMovingEnemy.createSkeletonTut (new Vector3 (instPos.x / 3, y, 0));	
			_simpleMovingEnemy.removeObserverForCreatingIt ();

			_simpleMovingEnemy.setIsTutMonster (true);
			vp_Timer.In (0.5f, FukingMonsterProgress, _simpleMovingEnemy);
		}
	}

	/// <summary>
	/// SendMessage calls a method named "stuck" on the enemy's components. The text becomes
	/// "ACTIVATING  WEAPONS", the player's weapons are switched off, and showTapBulletsMSG is
	/// invoked by name 1 s later.
	/// </summary>
	void FukingMonsterProgress(object obj){
		SimpleMovingEnemy enemy = (SimpleMovingEnemy)obj;
		enemy.SendMessage ("stuck");
		if (PoolManager.Pools ["pooleffects"].IsSpawned (handHelpText)) {
			PoolManager.Pools ["pooleffects"].Despawn (handHelpText);
		}
		handHelpText = PoolManager.Pools ["pooleffects"].Spawn ("handtuttext", new Vector3 (instPos.x/6, 0, 0), Quaternion.identity);
		Text textMsg = handHelpText.transform.GetChild (0).transform.GetComponent<Text> ();
		textMsg.text = "ACTIVATING  WEAPONS";
		_player.GetComponent<player> ().setWeaponsOnOff (false);
		Invoke ("showTapBulletsMSG", 1.0f);
	}

}
