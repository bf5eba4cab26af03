/*
 * Starts a play session in the mode saved in m_dataSave and runs the on-screen helpers that go
 * with it. Start branches on that mode: it sets up timers, repeating spawn and sound callbacks,
 * and resets buffs. Challenge mode either begins at once through challengeModeStart or first opens
 * a help window that freezes time until BeginChallenge resumes play. The survival tutorial calls
 * itself every five seconds until five monsters have been spawned, then hands over to the first
 * wave. Score messages and quick tips each use one field as a one-at-a-time guard that a timed
 * hide clears. The achievement handlers fill shared text and icon fields before showing the block,
 * and the matching _remove methods unsubscribe this object from each notification.
 */
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

public partial class Game : MonoBehaviour {

	/// <summary>
	/// The check skips the call when helpBtn is null or already destroyed, so calling this again
	/// later does nothing.
	/// </summary>
	void hideHelpBtn()
	{
		if(helpBtn)
		{
			Destroy(helpBtn);
		}
	}

	/// <summary>
	/// Opens the challenge help window and stops gameplay. It fills in the starting health, lights
	/// up an icon for each weapon the challenge allows, and sets timeScale to 0. BeginChallenge is
	/// the matching call that restores time.
	/// </summary>
	void showHelpWindow()
	{
		m_dataSave.disablePause(true);
		// The field first holds the loaded prefab, and the next line overwrites it with the scene
		// instance, so afterwards it refers to the instance.
		helpWindow	= Utility.loadResource(Constants.C_Paths.HELP_WINDOW);
		
		helpWindow 	=  Instantiate(helpWindow, Vector3.zero, Quaternion.identity) as GameObject;
		
		// This depends on the prefab's layout: the root's first child holds the icon container at
		// index 0 and the health text at index 1. Reordering those children breaks both lookups.
		Transform helpHolder = helpWindow.GetComponent<RectTransform>().GetChild(0).GetChild(0);
		Transform helpText	 = helpWindow.GetComponent<RectTransform>().GetChild(0).GetChild(1);

		if(helpText)
		{
			// Writes the starting health as a plain number with no label.
			helpText.GetComponent<Text>().text = getChallengeStartingHealth().ToString();
		}

		//set weapons
		string[] weapons = getChallengeWeapons();
		// Each allowed weapon name selects one icon by child index: plasma 0, rocket 1, flame 2,
		// electric 3, bazooka 4, chaingun 5, pistol 6, gravity 7. Names that match none are
		// ignored. A duplicate name only sets the same color again, and icons not listed keep the
		// color from the prefab.
		for(int i=0; i<weapons.Length; i++)
		{
			if(weapons[i] == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN)
			{
				//enable the bazooka 
				Image bazoo = helpHolder.GetChild(4).GetComponent<Image>();
				// Opaque white shows the sprite in its own colors at full alpha.
				bazoo.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN)
			{
				//enable electric gun
				Image eGun = helpHolder.GetChild(3).GetComponent<Image>();
				eGun.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN)
			{
				//enable chain gun
				Image chaingun = helpHolder.GetChild(5).GetComponent<Image>();
				chaingun.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN)
			{
				//enable gravity gun
				Image gGun = helpHolder.GetChild(7).GetComponent<Image>();
				gGun.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL)
			{
				//enable pistol
				Image pistol = helpHolder.GetChild(6).GetComponent<Image>();
				pistol.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN)
			{
				//enable plasmagun
				Image plasmagun = helpHolder.GetChild(0).GetComponent<Image>();
				plasmagun.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER)
			{
				//enable rocketlauncher
				Image rocketlauncher = helpHolder.GetChild(1).GetComponent<Image>();
				rocketlauncher.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			else if(weapons[i]==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
			{
				//enable flamethrower
				Image flamethrower = helpHolder.GetChild(2).GetComponent<Image>();
				flamethrower.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
		}
		
		// Scaled time stays frozen until BeginChallenge sets it back to 1.
		Time.timeScale = 0;
	}
	/// <summary>
	/// Acts only in challenge mode. It marks the game as started, ends tutorial mode, shows the
	/// coin multiplier message, adds the help button and initializes the game. On any level except
	/// 1 it starts the repeating callbacks. For challenge set 1 it also places bombs or schedules a
	/// bat, depending on the level.
	/// </summary>
	void challengeModeStart()
	{
		if(m_mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
		{
			// Set first so that a later BeginChallenge takes its resume path instead of running
			// this setup a second time.
			m_gameStarted = true;

			m_dataSave.setTutModeTo(false);

			int coinsMul = m_dataSave.noOfCoinMulLeft();

			if(coinsMul>0)
			{
				// After one second, the remaining multiplier count is passed as the argument to
				// showMultiplierLeftMSG.
				vp_Timer.In(1.0f, showMultiplierLeftMSG, coinsMul);
			}

			showHelpButton();

			gameInitialization();

			// Level 1 runs with none of the periodic callbacks.
			if(m_levelNo != 1)
			{
				// every60SecRepeat fires at once and then every 60 seconds. The 10-second callback
				// on the next line waits 10 seconds before its first call.
				InvokeRepeating("every60SecRepeat", 0.0f, 60.0f); 
				
				InvokeRepeating("every10SecRepeat", 10.0f, 10.0f); 
				
				//start after random secs of a variable
				int rnd  = ExtRandom<int>.getRandomNo(80, 100);
				// The same random value is both the first delay and the repeat period, so deepgrow
				// keeps one fixed interval for the whole run.
				InvokeRepeating("deepgrow", (float)rnd, (float)rnd);
			}

			//set up the final challenge
			int setNo = (int) m_dataSave.getChallengeSet();
			
			// Only challenge set 1 gets these extra hazards. Other sets skip this whole block.
			if(setNo == 1)
			{
				if(m_levelNo == 21)
				{
					// Level 21 gets one bomb in lane 4 at a third of instPos.x. For example,
					// instPos.x = 12 puts it at x = 4.
					float ycor = getLaneByLaneNo(4).GetWorldYCoord();
					Vector3 position = new Vector3(instPos.x/3, ycor, 0.0f);
					addBombToLevel(position);
				}
				else if(m_levelNo == 24)
				{
					float ycor = getLaneByLaneNo(2).GetWorldYCoord();
					Vector3 position = new Vector3(instPos.x/3, ycor, 0.0f);
					addBombToLevel(position);
				}
				else if(m_levelNo == 29)
				{
					// Level 29 gets three bombs in lanes 2 to 4, all at a fifth of instPos.x.
					float ycorLane1 = getLaneByLaneNo(2).GetWorldYCoord();
					float ycorLane2 = getLaneByLaneNo(3).GetWorldYCoord();
					float ycorLane3 = getLaneByLaneNo(4).GetWorldYCoord();
					
					Vector3 position1 = new Vector3(instPos.x/5, ycorLane1, 0.0f);
					Vector3 position2 = new Vector3(instPos.x/5, ycorLane2, 0.0f);
					Vector3 position3 = new Vector3(instPos.x/5, ycorLane3, 0.0f);
					
					addBombToLevel (position1);
					addBombToLevel (position2);
					addBombToLevel (position3);
					
				}
				else if(m_levelNo == 32)
				{
					// Level 32 gets one bomb in each of lanes 1 to 4, all at x = 0.
					float ycorLane1 = getLaneByLaneNo(1).GetWorldYCoord();
					float ycorLane2 = getLaneByLaneNo(2).GetWorldYCoord();
					float ycorLane3 = getLaneByLaneNo(3).GetWorldYCoord();
					float ycorLane4 = getLaneByLaneNo(4).GetWorldYCoord();
					
					Vector3 position1 = new Vector3(0.0f, ycorLane1, 0.0f);
					Vector3 position2 = new Vector3(0.0f, ycorLane2, 0.0f);
					Vector3 position3 = new Vector3(0.0f, ycorLane3, 0.0f);
					Vector3 position4 = new Vector3(0.0f, ycorLane4, 0.0f);
					
					addBombToLevel (position1);
					addBombToLevel (position2);
					addBombToLevel (position3);
					addBombToLevel (position4);
					
				}

				else if(m_levelNo > 40 && m_levelNo<46)
				{
					// Levels 41 to 45 and 56 to 60 each get a single bat after a random delay. The
					// call is not repeated, and levels 46 to 55 get nothing.
					int randomTime  = ExtRandom<int>.getRandomNo(8, 18);
					vp_Timer.In( (float)randomTime, addBat);
				}

				else if(m_levelNo > 55 && m_levelNo<=60)
				{
					int randomTime  = ExtRandom<int>.getRandomNo(8, 18);
					vp_Timer.In( (float)randomTime, addBat);
				}
			}
		}
	}

	/// <summary>
	/// Runs once when the scene starts. It starts the game timer, fetches the player picture,
	/// pauses playlists if music is off, and then takes exactly one mode branch, checked in order.
	/// </summary>
	void Start() 
	{
		string mode 		= m_dataSave.getGameMode();

		gameTimehandle			= new vp_Timer.Handle();
		vp_Timer.Start (gameTimehandle);

		//FB User Pic
		currentModePic = Utility.getSocialManager().getOwnPic();

		bool check = m_dataSave.isMusicOn();
		if(check == false)
		{
			MasterAudio.PauseAllPlaylists();
		}

		// Tutorial mode is switched on before branching. The survival tutorial path leaves it on
		// until tutOverStartWave. The challenge path turns it off only when challengeModeStart
		// actually runs.
		m_dataSave.setTutModeTo(true);
		// This check must stay ahead of the plain infinite branch, which would otherwise catch the
		// tutorial case.
		if( mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE && m_dataSave.isTutorialOn())
		{
			//START TUTORIAL HERE
			showSurvivalTutorial();
		}
		else if( mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
		{
			m_dataSave.setTutModeTo(false);
			// every8Sec first fires after 5 seconds and then every 8 seconds.
			InvokeRepeating("every8Sec", 5.0f, 8.0f); 
			gameInitialization();
		}
		else if( mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
		{
			m_dataSave.setTutModeTo(false);

			//display coin mul left msg
			int coinsMul = m_dataSave.noOfCoinMulLeft();
			
			if(coinsMul>0)
			{
				vp_Timer.In(1.0f, showMultiplierLeftMSG, coinsMul);
			}

			showBestScoreGuestInfinite();
			gameInitialization();
			
			InvokeRepeating("every60SecRepeat", 0.0f, 60.0f); 
			InvokeRepeating("every10SecRepeat", 10.0f, 10.0f); 
			
			//start after random secs of a variable
			int rndBatComingSound  = ExtRandom<int>.getRandomNo(20, 30);
			int rnd  = ExtRandom<int>.getRandomNo(80, 100);
			InvokeRepeating("monstercomingsound", (float)rndBatComingSound, (float)rndBatComingSound);
			InvokeRepeating("deepgrow", (float)rnd, (float)rnd);
			// Weapon cards first appear after 50 seconds and then every 50 seconds. The monster
			// sound and deepgrow use their own random fixed periods.
			InvokeRepeating("addWeaponsToGame", 50, 50); 

			bool retValue = m_dataSave.isSecretweaponUnlocked(); 
			if(retValue)
			{
				// The bazooka card follows the same 50-second cadence, but only once the secret
				// weapon is unlocked.
				InvokeRepeating("addBazookaWeaponCardToGame", 50, 50);
			}
			if(m_dataSave.getTotalTimesPlayed() < 1)
			{
				// Shown only when the saved play count is below 1, that is, on a first session.
				m_dataSave.showEmergencyMsg("Tap");
			}

			//check if the buffs were on, if on then turn them off
			if(m_dataSave.isSpeedOn())
			{
				// The same speed and slow-mo checks repeat in the hardcore, party and challenge
				// branches. The party multiplayer and tutorial paths leave buffs as they are.
				m_dataSave.changeSpeedIncFor(-1);
			}

			if(m_dataSave.isSlowMoOn())
			{
				m_dataSave.changeSlowMoIncFor(-1);
			}
		}
		else if(mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
		{
			//set Bestscore 
			m_dataSave.setTutModeTo(false);
			showBestScoreGuestHardcore();
			// Hardcore disables pausing for the whole run.
			m_dataSave.disablePause(true);
			gameInitialization();
			
			// Hardcore replaces the handle started at the top of Start with a new started one, so
			// gameTimehandle no longer refers to the first handle.
			gameTimehandle = new vp_Timer.Handle();
			vp_Timer.Start(gameTimehandle);
			
			int rnd  = ExtRandom<int>.getRandomNo(20, 30);
			InvokeRepeating("monstercomingsound", (float)rnd, (float)rnd);
			
			//check if the buffs were on, if on then turn them off
			if(m_dataSave.isSpeedOn())
			{
				m_dataSave.changeSpeedIncFor(-1);
			}
			
			if(m_dataSave.isSlowMoOn())
			{
				m_dataSave.changeSlowMoIncFor(-1);
			}
		}
		else if( mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			//set Bestscore 
			showBestScoreGuestParty();
			m_dataSave.setTutModeTo(false);
			InvokeRepeating("every8Sec", 5.0f, 8.0f); 
			gameInitialization();

			//check if the buffs were on, if on then turn them off
			if(m_dataSave.isSpeedOn())
			{
				m_dataSave.changeSpeedIncFor(-1);
			}
			
			if(m_dataSave.isSlowMoOn())
			{
				m_dataSave.changeSlowMoIncFor(-1);
			}
		}
		else if(mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
		{
			//set bestscore
			showBestScoreGuestChallenge();
			// If the next level is already unlocked, play starts directly. Otherwise the help
			// window opens and waits for BeginChallenge. For example, a first try at level 5 while
			// level 6 is locked shows the window.
			if(!m_dataSave.isLevelLocked(m_levelNo+1, 1))
			{
				challengeModeStart();
			}
			else
			{
				showHelpWindow();
			}

			//check if the buffs were on, if on then turn them off
			if(m_dataSave.isSpeedOn())
			{
				m_dataSave.changeSpeedIncFor(-1);
			}
			
			if(m_dataSave.isSlowMoOn())
			{
				m_dataSave.changeSlowMoIncFor(-1);
			}
		}

		// The scene object tagged "batpos" gives the bat position. Without it, the origin is used.
		GameObject m_batPositionObj = GameObject.FindGameObjectWithTag("batpos");
		if(m_batPositionObj)
		{
			m_batPos = m_batPositionObj.transform.position;
		}
		else
		{
			m_batPos = Vector3.zero;
		}
	}


	/// <summary>
	/// Public entry, called to leave the help window. It restores time and pausing. The first call
	/// runs challengeModeStart; later calls clear m_gamePaused and show the HUD again through
	/// showStuffOnScreen.
	/// </summary>
	public void BeginChallenge()
	{
		Time.timeScale = 1.0f;
		m_dataSave.disablePause(false);

		if(!m_gameStarted)
		{
			challengeModeStart();
		}
		else
		{
			m_gamePaused = false;
			showStuffOnScreen();
		}
	}

	/// <summary>
	/// Sets up the survival tutorial. It forces infinite mode and creates the background for the
	/// saved location. Background x is -w/2 - w/30 with w = instPos width: for w = 30 that gives
	/// -15 - 1 = -16, at a fixed y of -4.126. A location matching none of the three themes gets no
	/// background.
	/// </summary>
	void showSurvivalTutorial()
	{
		//start tutorial from here
		Vector3 instantiationPosition = (Vector3)Utility.getScreenWidthFromWorldZero();
		
		m_mode 		= Constants.C_GAME_CONSTANTS.MODES.INFINITE;
		
		Vector3 backPos = new Vector3( (-instantiationPosition.x/2 - instantiationPosition.x/30), -4.126f, 0);
		
		m_currTheme = Utility.getDataSave().getSurvivalModeLocation();
		
		//mainBackground should be set according to the zone
		if(m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.NATURE)
		{
			m_mainBackground = Utility.loadResource(Constants.BG.NATURE);
			
			m_mainBackground = Instantiate(m_mainBackground, backPos, Quaternion.identity) as GameObject;
		}
		else if(m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.FOREST)
		{
			m_mainBackground = Utility.loadResource(Constants.BG.FOREST);
			
			m_mainBackground = Instantiate(m_mainBackground, backPos, Quaternion.identity) as GameObject;
		}
		else if(m_currTheme == Constants.C_LOCATION_SELECTOR_SURVIVAL.CITY)
		{
			m_mainBackground = Utility.loadResource(Constants.BG.CITY);
			
			m_mainBackground = Instantiate(m_mainBackground, backPos, Quaternion.identity) as GameObject;
		}
		//END
		
		gameInitialization();

		startingtutorial_SURVIVAL();
	}

	/// <summary>
	/// One tutorial step. It spawns a tutorial skeleton in lane 1 at a third of instPos.x, counts
	/// the call, and schedules itself again after 5 seconds. The counter goes up once per spawn,
	/// not per kill. When it reaches 5, the hint objects are removed, "getready" is spawned, the
	/// first wave is scheduled 4 seconds later, and the tutorial is saved as over.
	/// </summary>
	void startingtutorial_SURVIVAL()
	{
		int tmplaneloc		= 1;

		SimpleMovingEnemy obj      		= new GameObject("TutMonster").AddComponent<SimpleMovingEnemy>();

		float ycor = getLaneByLaneNo(tmplaneloc).GetWorldYCoord();
		obj.createSkeletonTut(new Vector3(instPos.x/3, ycor, 0.0f));
		obj.removeObserverForCreatingIt();
		
		tut_step2_enemiesKilled ++;
		// The next call is scheduled before the check, so the CancelInvoke below is what stops the
		// loop. It must come after this line.
		Invoke("startingtutorial_SURVIVAL", 5.0f);
		
		if(tut_step2_enemiesKilled >= 5)
		{
			//despawn text
			if(PoolManager.Pools["pooleffects"].IsSpawned(point1))
			{
				// Each despawn is guarded by IsSpawned, so hint objects that are already gone are
				// skipped.
				PoolManager.Pools["pooleffects"].Despawn(point1);
			}
			
			if(PoolManager.Pools["pooleffects"].IsSpawned(point2))
			{
				PoolManager.Pools["pooleffects"].Despawn(point2);
			}
			
			if(PoolManager.Pools["pooleffects"].IsSpawned(text1))
			{
				PoolManager.Pools["pooleffects"].Despawn(text1);
			}
			
			if(PoolManager.Pools["pooleffects"].IsSpawned(text2))
			{
				PoolManager.Pools["pooleffects"].Despawn(text2);
			}
			
			CancelInvoke("startingtutorial_SURVIVAL");
			
			PoolManager.Pools["pooleffects"].Spawn("getready");
			Invoke("tutOverStartWave", 4.0f);
			
			m_dataSave.serTutorialOver();
		}
	}


	/// <summary>
	/// Shows one floating score at a time, 0.6 units above pos. While scoremessage is set, further
	/// calls are dropped. The message is hidden 0.7 seconds later.
	/// </summary>
	public void showScoreMessage(string score, Vector3 pos)
	{
		//show the quick tip
		if(scoremessage == null)
		{
			Vector3 messgPos = new Vector3(pos.x, pos.y+0.6f, 0.0f);
			
			scoremessage = PoolManager.Pools["pooleffects"].Spawn("scorebox", messgPos, Quaternion.identity);
			scoremessage.position = messgPos;
			
			if(scoremessage)
			{
				// The score text must be the first child of the pooled "scorebox" prefab.
				GameObject objWeapon = scoremessage.GetComponent<RectTransform>().GetChild(0).gameObject;
				Text textObj1 = objWeapon.GetComponent<Text>();
				
				textObj1.text = score.ToString();
			}
			
			// The exact spawned transform is passed on, so the hide acts on this instance even if
			// the field changes.
			vp_Timer.In(0.7f, hideScoreMessage, scoremessage);
		}
	}

	/// <summary>
	/// Despawns the given transform only if the pool still has it spawned. scoremessage is cleared
	/// only on that path.
	/// </summary>
	public void hideScoreMessage(object obj)
	{
		Transform quicktipToHide = (Transform)obj;
		
		if(quicktipToHide)
		{
			if( PoolManager.Pools["pooleffects"].IsSpawned(quicktipToHide))
			{
				PoolManager.Pools["pooleffects"].Despawn(quicktipToHide);
				scoremessage = null;
			} 
		}
	}


	/// <summary>
	/// Shows one quick tip at a time, and only while the tips setting returns the string "true".
	/// The tip hides after 1.8 seconds.
	/// </summary>
	public void showQuickTip(string message)
	{
		//show the quick tip
		if(quicktip == null)
		{
			if(Utility.getDataSave().isTipsOn() == "true")
			{
				quicktip = PoolManager.Pools["pooleffects"].Spawn("quicktip");
				
				if(quicktip)
				{
					// The message text sits two levels down in the "quicktip" prefab, at the first
					// child of the first child.
					GameObject objWeapon = quicktip.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject;
					Text textObj1 = objWeapon.GetComponent<Text>();
					
					textObj1.text = message;
				}
				
				vp_Timer.In(1.8f, hideQuicktip, quicktip);
			}
		}
	}

	/// <summary>
	/// Works like hideScoreMessage but for quicktip. The field is cleared only when the pooled
	/// object was still spawned.
	/// </summary>
	public void hideQuicktip(object obj)
	{
		Transform quicktipToHide = (Transform)obj;
		
		if(quicktipToHide)
		{
			if( PoolManager.Pools["pooleffects"].IsSpawned(quicktipToHide))
			{
				PoolManager.Pools["pooleffects"].Despawn(quicktipToHide);
				quicktip = null;
			} 
		}
	}


	/// <summary>
	/// Places the speed-up button near the bottom right. Party mode puts it at x = w/2 - w/30 and
	/// other modes at w/2 - w/4.7: for w = 30 that is 14 versus about 8.6. Y is -h/2 + h/20, so h =
	/// 20 gives -9. The instance is not kept in a field.
	/// </summary>
	public void showSpeedBtn()
	{
		if(m_mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			Vector3 speedBtnPos = new Vector3( instPos.x/2 - instPos.x/30, -instPos.y/2 + instPos.y/20, 0);
			
			GameObject speedBtn	= Utility.loadResource(Constants.C_Paths.speedupBtn);
			speedBtn 	= Instantiate(speedBtn, speedBtnPos, Quaternion.identity) as GameObject;
		}
		else
		{
			Vector3 speedBtnPos = new Vector3( instPos.x/2 - instPos.x/4.7f, -instPos.y/2 + instPos.y/20, 0);
			
			GameObject speedBtn	= Utility.loadResource(Constants.C_Paths.speedupBtn);
			speedBtn 	= Instantiate(speedBtn, speedBtnPos, Quaternion.identity) as GameObject;
		}
	}


	/// <summary>
	/// Called 4 seconds after the tutorial's fifth step. It ends tutorial mode and starts the first
	/// wave.
	/// </summary>
	void tutOverStartWave()
	{
		m_dataSave.setTutModeTo(false);
		activateNextWave();
	}

	/// <summary>
	/// Drives two separate countdowns each frame: the auto-restart label and the three-second
	/// resume countdown.
	/// </summary>
	void Update () 
	{

		if(autoRestartUpdateOn)
		{
			// This uses scaled delta time, so the countdown stops while timeScale is 0.
			startCha_RestartTime	-= Time.deltaTime;
			
			if(startCha_RestartTime <= 0)
			{
				// The flag stops later frames, but this frame still writes the text. The "0.#"
				// format shows one decimal, so 2.46 appears as 2.5.
				autoRestartUpdateOn 	= false;
			}

			autoRestartText.text	= "Restarting in "+(startCha_RestartTime.ToString("0.#"));
		}

		if(showResumeScreen)
		{
			// Real time keeps advancing while timeScale is 0, which is what lets this countdown
			// run during a pause.
			deltaResumedTime = Time.realtimeSinceStartup-resumedTime;
			
			// Each step runs once, guarded by its flag. Because of the else-if chain, at most one
			// step runs per frame, so a long stall past 3 seconds takes three frames to finish.
			if(deltaResumedTime>=1.0f && !oneSecOver)
			{
				tk2dTextMesh resumeText = resumeScreen.GetComponent<RectTransform>().GetChild(0).GetComponent<tk2dTextMesh>();
				resumeText.text = "2";
				oneSecOver = true;
			}
			else if(deltaResumedTime>=2.0f  && !twoSecOver)
			{
				tk2dTextMesh resumeText = resumeScreen.GetComponent<RectTransform>().GetChild(0).GetComponent<tk2dTextMesh>();
				resumeText.text = "1";
				twoSecOver = true;
			}
			else if(deltaResumedTime>=3.0f  && !threeSecOver)
			{
				threeSecOver = true;
				
				// Gameplay resumes only at the 3-second step, followed by resetCountdown.
				Utility.setTimeScaleTo(1.0f);
				resetCountdown();
			}
		}
	}


	#region ACHIEVEMENTS

	/// <summary>
	/// Each _remove method unsubscribes this object from one achievement notification. Two method
	/// names differ from the notification they remove: A_use_only_pistol_5waves_remove and
	/// A_survive_10_waves_without_hit_remove.
	/// </summary>
	public void A_collect_10000coins_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_collect_10000coins);
	}	
	
	public void A_collect_5000coins_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_collect_5000coins);
	}
	
	public void A_collect_local_1000coins_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_collect_local_1000coins);
	}
	public void A_kill5000_enemies_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill5000_enemies);
	}
	
	public void A_complete_10cha_3stars_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_complete_10cha_3stars);
	}
	
	public void A_complete_all_cha_3stars_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_complete_all_cha_3stars);
	}
	
	public void A_diein15sec_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_diein15sec);
	}
	
	public void A_kill100_enemies_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_enemies);
	}
	
	public void A_kill_30_1min_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill_30_1min);
	}
	
	public void A_kill100_gravitygun_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_gravitygun);
	}
	
	public void A_kill100_plasma_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_plasma);
	}
	
	public void A_kill100_pistol_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_pistol);
	}
	
	public void A_kill100_rocket_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_rocket);
	}
	
	public void A_kill100_chaingun_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill100_chaingun);
	}
	
	public void A_kill_50_fence_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_kill_50_fence);
	}
	
	public void A_move_500_lane_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_move_500_lane);
	}
	
	public void A_survive_30_waves_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_survive_30_waves);
	}
	
	public void A_survive_50_waves_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_survive_50_waves);
	}
	
	public void A_survive_10_waves_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_survive_10_waves);
	}
	public void A_touch_monster_10_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_touch_monster_10);
	}
	public void A_use_only_pistol_5waves_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_use_pistol_5waves);
	}
	
	public void A_block_ebullets100_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_block_ebullets100);
	}
	public void A_equip_all_weapons_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_equip_all_weapons);
	}
	public void A_survive_10_waves_without_hit_remove()
	{
		NotificationCenter.DefaultCenter.RemoveObserver(this, NotificationList.A_survive_10_nohit);
	}

	


	/// <summary>
	/// Each achievement handler writes the shared text and icon fields and then calls
	/// showAchievementBlock, which reads them. The fields must be set before that call.
	/// </summary>
	public void A_kill100_enemies()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_ENEMIES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_ENEMIES.iconPath;
		
		showAchievementBlock();
	}
	public void A_kill100_pistol()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_PISTOL.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_PISTOL.iconPath;
		
		showAchievementBlock();
	}
	public void A_kill100_gravitygun()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_GRAVITYGUN.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_GRAVITYGUN.iconPath;
		
		showAchievementBlock();
	}
	public void A_kill100_chaingun()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_CHAINGUN.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_CHAINGUN.iconPath;
		
		showAchievementBlock();
	}
	public void A_kill100_plasma()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_PLASMA.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_PLASMA.iconPath;
		
		showAchievementBlock();
	}
	public void A_kill100_rocket()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_ROCKET.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_100_ROCKET.iconPath;
		
		showAchievementBlock();
	}
	public void A_diein15sec()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_DIE_IN_15SEC.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_DIE_IN_15SEC.iconPath;
		
		showAchievementBlock();
	}
	public void A_collect_5000coins()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_5000COINS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_5000COINS.iconPath;
		
		showAchievementBlock();
	}
	public void A_collect_local_1000coins()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_LOCAL_1000COINS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_LOCAL_1000COINS.iconPath;
		
		showAchievementBlock();
	}
	public void A_collect_10000coins()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_10000COINS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_COLLECT_10000COINS.iconPath;
		
		showAchievementBlock();
	}											
	public void A_block_ebullets100()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_BLOCK_100_ENEMY_BULLETS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_BLOCK_100_ENEMY_BULLETS.iconPath;
		
		showAchievementBlock();
	}
	public void A_equip_all_weapons()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_EQUIP_ALL_WEAPONS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_EQUIP_ALL_WEAPONS.iconPath;
		
		showAchievementBlock();
	}
	public void A_touch_monster_10()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_TOUCH_MONSTER_10.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_TOUCH_MONSTER_10.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_survive_30_waves()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_30WAVES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_30WAVES.iconPath;
		
		showAchievementBlock();
	}
	
	
	public void A_survive_10_nohit()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_10_WAVES_WO_HIT.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_10_WAVES_WO_HIT.iconPath;
		
		showAchievementBlock();
	}
	
	
	public void A_survive_10_waves()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_10WAVES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_10WAVES.iconPath;
		
		showAchievementBlock();
	}
	
	
	public void A_kill_30_1min()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_30E_1MIN.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_30E_1MIN.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_kill_50_fence()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_50_FENCE.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_50_FENCE.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_complete_10cha_3stars()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_COMPLETE_10CHA_3STARS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_COMPLETE_10CHA_3STARS.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_complete_all_cha_3stars()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_COMPLETE_ALL_CHA_3STARS.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_COMPLETE_ALL_CHA_3STARS.iconPath;
		
		showAchievementBlock();
	}
	
	
	//kill only using pistols --set of games
	public void A_use_pistol_5waves()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_USE_PISTOL_5_WAVES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_USE_PISTOL_5_WAVES.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_survive_50_waves()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_50WAVES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_SURVIVE_50WAVES.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_move_500_lane()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_MOVE_500_LANE.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_MOVE_500_LANE.iconPath;
		
		showAchievementBlock();
	}
	
	/// <summary>
	/// Follows the same pattern, using the crate-hit achievement's text and icon.
	/// </summary>
	public void A_hit_500crates()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_hit_500crates.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_hit_500crates.iconPath;
		
		showAchievementBlock();
	}
	
	public void A_kill5000_enemies()
	{
		achievementBlockText	= Constants.C_ACHIEVEMENTS.S_A_KILL_5000_ENEMIES.text;
		achievementBlockIcon	= Constants.C_ACHIEVEMENTS.S_A_KILL_5000_ENEMIES.iconPath;
		
		showAchievementBlock();
	}
	#endregion
}
