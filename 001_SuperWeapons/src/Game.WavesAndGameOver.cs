/*
 * Runs wave pacing, pickup spawning and the end-of-run flow for the partial Game component. The
 * two wave-activation methods pick a delay from the number of waves passed. Each either starts a
 * wave through the wave manager or re-invokes itself for the remaining time, and both share
 * lastWaveTimeRecord. Player death goes from playerHealthZero to gameOverPlayerDead, which either
 * freezes time behind a save-me prompt or runs the shared game-over sequence: set m_gameOver,
 * cancel the repeating invokes by name, then spawn a menu from the "pooleffects" pool after a
 * short delay. Challenge completion, restart and next-challenge methods update saved data, fill
 * result menus and load scenes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using KGFUtils.Settings;
using PathologicalGames;
using App42.CloudInfrastructure;
using UnityEngine.UI;
using Facebook;

public partial class Game : MonoBehaviour
{

		/// <summary>
		/// Acts only while the game is neither paused nor over. It sets the time scale to 0 and
		/// records realtimeSinceStartup, because scaled time stops advancing while the countdown
		/// runs.
		/// </summary>
		public void showResumingGameScreen()
		{
				if(!m_gamePaused && !m_gameOver)
				{
						if(m_mode==Constants.C_GAME_CONSTANTS.MODES.CHALLENGE || m_mode==Constants.C_GAME_CONSTANTS.MODES.INFINITE || m_mode==Constants.C_GAME_CONSTANTS.MODES.HARCORE )
						{
								showStuffOnScreen();
						}
						showResumeScreen=true;
						Utility.setTimeScaleTo(0);
						// The loaded prefab is replaced by its instantiated clone two lines down,
						// so resumeScreen ends up holding the scene instance that resetCountdown
						// destroys.
						resumeScreen=Utility.loadResource(Constants.C_Paths.RESUME_COUNTDOWN);
						resumedTime=Time.realtimeSinceStartup;
						resumeScreen=Instantiate(resumeScreen,Vector3.zero,Quaternion.identity)as GameObject;
				}
	
		}

		/// <summary>
		/// Clears the three per-second countdown flags and the resume flag. It also unpauses both
		/// the component flag and the saved-data flag, so the two stay in step.
		/// </summary>
		private void resetCountdown()
		{
				oneSecOver=false;twoSecOver=false;threeSecOver=false;showResumeScreen=false;m_gamePaused=false;
				Destroy(resumeScreen);
				m_dataSave.setGamePaused(false);
		}

		/// <summary>
		/// Resuming is left to the running state of the FSM; this method only switches to it.
		/// </summary>
		public void resumeGame()
		{
				_gameFSM.ChangeState(STATE_GAME_RUNNING.Instance);
		}

		public string[] getChallengeWeapons()
		{
				return challenge_weapons;
		}
	
		public int[] getChallengeEnemyPosX()
		{
				return challenge_enemy_posX;
		}
		
		public int[] getChallengeEnemyPosY()
		{
				return challenge_enemy_posY;
		}
		
		public int[] getChallengeUpgradeLvls()
		{
				return challenge_upgradeLvls;
		}
		
		public int getChallengeStartingHealth()
		{
				return challenge_startingHealth;
		}
		
		public int getChallengeWeaponBoxLength()
		{
				return challenge_weaponBoxLength;
		}
		
		public int getChallengeEnemyCount()
		{
				// Total enemies for the challenge is the sum of all ten per-level counts.
				int foo=l1Monsters+l2Monsters+l3Monsters+l4Monsters+l5Monsters+l6Monsters+l7Monsters+l8Monsters+l9Monsters+l10Monsters;
				return foo;
		}
		
		/// <summary>
		/// Levels 1 to 10 map to their own count. Any other value returns -1, so callers must treat
		/// -1 as "no such level" rather than as a count.
		/// </summary>
		public int getChallengeEnemyCount(int level)
		{
			if(level==1)
			{
				return l1Monsters;
			}else if(level==2)
			{
				return l2Monsters;
			}else if(level==3)
			{
				return l3Monsters;
			}else if(level==4)
			{
				return l4Monsters;
			}else if(level==5)
			{
				return l5Monsters;
			}else if(level==6)
			{
				return l6Monsters;
			}else if(level==7)
			{
				return l7Monsters;
			}else if(level==8)
			{
				return l8Monsters;
			}else if(level==9)
			{
				return l9Monsters;
			}else if(level==10)
			{
				return l10Monsters;
			}else
			{
				return -1;
			}
		}
	
		/// <summary>
		/// The star rating depends only on surviving sheep. With nothing killed sheepLeft equals
		/// the total and the rating is 3. One or two killed passes the total-2 test and gives 2.
		/// Three or more killed gives 1.
		/// </summary>
		public void allEnemiesDone()
		{
				string modeType=m_dataSave.getGameMode();
		
		Wave wave=getWaveManager().getChallengeWave();
		int totalEnemyCount=getChallengeEnemyCount();
		int enemiesKilled=wave.getEnemiesKilled();
		int sheepLeft=Constants.C_GAME_CONSTANTS.TOTAL_SHEEPS-Utility.getDataSave().getSheepKilled();
		int totalSheeps=Constants.C_GAME_CONSTANTS.TOTAL_SHEEPS;
		Debug.Log("sheepsLeft/total:"+sheepLeft+"/"+totalSheeps);
		if(sheepLeft>=totalSheeps)
		{
				Utility.Instance.setChallengeFinshed(3);
		}else if(sheepLeft>=totalSheeps-2)
		{
				Utility.Instance.setChallengeFinshed(2);
		}else
		{
				Utility.Instance.setChallengeFinshed(1);
		}					
		}
	
		//message from crossing a line
		public void justCrossedTheLine(NotificationCenter.Notification _notification)
		{
				// The notification payload is cast straight to AbstractEnemy, so any other payload
				// type throws an invalid-cast error here.
				AbstractEnemy __enemy=(AbstractEnemy)(_notification.obj);
				_enemiesInHouse.Add(__enemy);
				string modeType=m_dataSave.getGameMode();
				inf_enemybar=GameObject.FindGameObjectWithTag("inf_enemybar");
				if(modeType==Constants.C_GAME_CONSTANTS.MODES.PARTY)
				{
						Wave _wave=getWaveManager().getCurrentWave();
						// In party mode an enemy reaching the house still counts against the
						// current wave. The >0 guard keeps the remaining count from going below
						// zero.
						if(_wave.getEnemiesLeft()>0)
						{
								_wave.decrementEnemy();
						}
				}
	
		}

		/// <summary>
		/// Despawns only while the pool still reports the banner as spawned. It then clears the
		/// field so showNextWaveBanner can spawn a new one.
		/// </summary>
		private void despawnBanner()
		{
				if(nextwaveBanner && PoolManager.Pools["pooleffects"].IsSpawned(nextwaveBanner))
				{
						PoolManager.Pools["pooleffects"].Despawn(nextwaveBanner);
						nextwaveBanner=null;
				}
		}
	
		public void speedUp()
		{
		// Invoke delays run on scaled time, so the 10-second reset comes after about 7.7 real
		// seconds at 1.3x.
		Time.timeScale=1.3f;
		Invoke("resetTimeScale",10);
		}

		public void slowMoUp()
		{
				 // At 0.5x the 5-second reset delay lasts about 10 real seconds.
				 Time.timeScale=0.5f;
				 Invoke("resetTimeScale",5);
		}
	
		private void resetTimeScale()
		{
				Time.timeScale=1;
		}

		private void showNextWaveBanner()
		{
		
				
				// The null check lets only one banner exist at a time. despawnBanner clears the
				// field 1.5 s later.
				if(nextwaveBanner==null)
				{
						nextwaveBanner=PoolManager.Pools["pooleffects"].Spawn("nextwavecoming");
						Invoke("despawnBanner",1.5f);
				}
		}
	
		private void addBat()
		{			
				int sheepKilled=m_dataSave.getSheepKilled();
				Debug.Log(sheepKilled);
				// A bat is added only while fewer than 3 sheep have been killed.
				if(sheepKilled<3)
				{
						Vector3 posi=getBatPos();
						GameObject enemyBat=Resources.Load(Constants.C_Paths.ENEMY_BAT_PREFAB)as GameObject;
						enemyBat=Instantiate(enemyBat, posi ,Quaternion.identity)as GameObject;
						enemyBat.transform.position=posi;
						SoundSystem.playBatSound();
				}
		}
	
		/// <summary>
		/// Party-mode pacing. Each band of ten waves passed sets a longer minimum gap: 3, 5, 10,
		/// 17, then 25 s. For example, with 12 waves passed the gap is 5 s. If the last wave began
		/// 3 s ago, the method re-invokes itself in 2 s instead of starting a wave, so an early
		/// call is deferred, not dropped.
		/// </summary>
		public void activateNextPartyWave()
		{
				Debug.LogError("activating");
				float waveDelay=0;
				bool firstWave=false;
				int noOfWavesPassed=getWaveManager().getWavesPassed();
				if(noOfWavesPassed==0)
				{
						// On the very first call the record is set to now, so the elapsed gap
						// starts at zero.
						lastWaveTimeRecord=Time.time;
				}
		if(noOfWavesPassed<10)
		{
				waveDelay=3.0f;

		}else if(noOfWavesPassed<20)
		{
				waveDelay=5.0f;
		}else if(noOfWavesPassed<30)
		{
				waveDelay=10.0f;
		}else if(noOfWavesPassed<40)
		{
				waveDelay=17.0f;
		}else
		{
				waveDelay=25.0f;
		}
	
		
			if(noOfWavesPassed==0)
			{
					firstWave=true;
			}


		float currentTime=Time.time;
		float timeDiffSinceLastWave=currentTime-lastWaveTimeRecord;
		Debug.LogError(timeDiffSinceLastWave+","+waveDelay);
		if(lastWaveTimeRecord>0 && timeDiffSinceLastWave>=waveDelay)
		{
				firstWave=true;
		}


if(firstWave)
{
		// The first wave starts without the banner and sound.
		if(noOfWavesPassed>0)
		{
				showNextWaveBanner();		
				SoundSystem.playNextWaveComingSound();
		}
		int currNo=_waveManager.getCurrentWaveNo();
		
		_waveManager.createAndActivateWave(); 
		// Refreshing the record after activation starts the gap for the next wave.
		lastWaveTimeRecord=Time.time;

}else
{
					
										Invoke("activateNextPartyWave",waveDelay-timeDiffSinceLastWave);

}



}
		//create next wave and activate
		public void activateNextWave()
		{
				float waveDelay=0;
				bool firstWave=false;
				int noOfWavesPassed=getWaveManager().getWavesPassed();
				if(noOfWavesPassed==0)
				{
						lastWaveTimeRecord=Time.time;
				}
		if(noOfWavesPassed<10)
		{
				waveDelay=8.0f;	
		
		}else if(noOfWavesPassed<20)
		{
				waveDelay=12.0f;
		}else if(noOfWavesPassed<30)
		{
				if(noOfWavesPassed<25)
				{
						if(ExtRandom<int>.Chance(10,100))
						{
							vp_Timer.In(3.0f,new vp_Timer.Callback(addBat));
						}
				}else
				{
						if(ExtRandom<int>.Chance(15,100))
						{
								vp_Timer.In(3.0f,new vp_Timer.Callback(addBat));
						}
				}
				waveDelay=15f;
		}else if(noOfWavesPassed<40)
		{
				if(ExtRandom<int>.Chance(15,100))
				{
					vp_Timer.In(3.0f,new vp_Timer.Callback(addBat));
				}
				waveDelay=17.0f;
		}else
		{
				//could be beyond 40 
				if(ExtRandom<int>.Chance(15,100))
				{
						vp_Timer.In(3.0f,new vp_Timer.Callback(addBat));
				}
				waveDelay=17.0f;
		}
	
		
			if(noOfWavesPassed==0)
			{
					firstWave=true;
			}
	
	
	float currentTime=Time.time;
	float timeDiffSinceLastWave=currentTime-lastWaveTimeRecord;
		Debug.LogError(timeDiffSinceLastWave+","+waveDelay);
	if(lastWaveTimeRecord>0 && timeDiffSinceLastWave>=waveDelay)
	{
			firstWave=true;
	}
	
	Debug.LogError(firstWave);
	if(firstWave)
	{
		if(noOfWavesPassed>0)
		{
				showNextWaveBanner();		
				SoundSystem.playNextWaveComingSound();
		}
		// The label shows the current wave number plus one, read before createAndActivateWave
		// advances it.
		nextWaveNumberText.text=(_waveManager.getCurrentWaveNo()+1).ToString();
		int currNo=_waveManager.getCurrentWaveNo();
	
		_waveManager.createAndActivateWave(); 
		// Only in infinite mode and after wave 0, a Chance(60,100) roll drops a weapon card with
		// the new wave.
		if(m_mode==Constants.C_GAME_CONSTANTS.MODES.INFINITE && currNo>0 && ExtRandom<int>.Chance(60,100))
		{
			
			addWeaponsToGame();

		}

		lastWaveTimeRecord=Time.time;

}else
{

				Invoke("activateNextWave",waveDelay-timeDiffSinceLastWave);

}
		}
	
		
		/// <summary>
		/// x is -width/2 + width*r, so r picks a point across the visible width measured from the
		/// left edge. For example, width 10 and r 0.5 give x 0, the centre. Here r is drawn from 30
		/// to 90 percent, and the card enters at y 5.
		/// </summary>
		private void addSpinWheelToGame()
		{
				if(!m_gamePaused)
				{
						Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
						float randomPos=ExtRandom<int>.getRandomNo(30,90)/100f;
						float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
						float _yP=5;
						GameObject card=new GameObject("Wheel");
						SpinCard wheel=card.AddComponent<SpinCard>();
						wheel.init(_xP,_yP);
				}
		}
	
		private void addBazookaWeaponCardToGame()
		{
				if(!m_gamePaused)
				{
						Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
						float randomPos=ExtRandom<int>.getRandomNo(35,80)/100f;
						float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
						float _yP=5;
						createBazookaWeaponCard(new Vector3(_xP,_yP,0));
				}
		}
		
		
		/// <summary>
		/// Candidates are every weapon name except the player's current one. With no player object
		/// no names are added. An empty name is skipped when creating the card.
		/// </summary>
		private void addWeaponsToGame()
		{
				if(!m_gamePaused)
				{
						Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
						float randomPos=ExtRandom<int>.getRandomNo(35,80)/100f;
						float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
						float _yP=5;
						List<string> __weaponCards=new List<string>();
						for(int i=0;i<Constants.C_WEAPON.weaponnames.Length;i++)
						{
								if(_player)
								{
										string playerWeapon=_player.GetComponent<player>().getCurrentShootWeapon().getName();
										if(playerWeapon!=Constants.C_WEAPON.weaponnames[i])
										{
												__weaponCards.Add(Constants.C_WEAPON.weaponnames[i]);
										}
								}
						}
			
						int randomIndex=ExtRandom<int>.getRandomNo(0,__weaponCards.Count-1);
			
						string weaponName=__weaponCards[randomIndex];
						if(weaponName!=string.Empty)//for power up 
						{
								createBasicWeaponCard(weaponName,new Vector3(_xP,_yP,0));
						}
				}
		}

	public void fbShare()
	{
	}

	
		/// <summary>
		/// Hides the player, then passes true to movementOnOff and setWeaponsOnOff.
		/// gameSavedByCoins passes false to both when the player is revived.
		/// </summary>
		public void playerHealthZero()
		{
				hidePlayerOnScreen();
				if(_player)
				{
					player _player2=_player.GetComponent<player>();
					_player2.movementOnOff(true);
					_player2.setWeaponsOnOff(true);
				}
			
				gameOverPlayerDead();
		}
	
		public void gameSavedByCoins()
		{
				
				// showStuffOnScreen has no null check, so _player must be assigned before this
				// runs.
				showStuffOnScreen();
				SoundSystem.stopHeartbeatsound();
				if(_player)
				{
						player _player2=_player.GetComponent<player>();
						_player2.showCurrentWeapon();
						// A revive adds 100 health to whatever the player has left.
						_player2.increaseHealthBy(100);
						_player2.movementOnOff(false); 
						_player2.setWeaponsOnOff(false);	
						
				}
		}
	
	
		public void setPartyOver()
		{
				// Needs a OnePlayerParty component on the same GameObject.
				GetComponent<OnePlayerParty>().partyOverByEnemy();
		}
	
		public void resetSaveMeTransform()
		{
				// Clearing the field lets showSaveMeDialog spawn the prompt again.
				savemeTransform=null;
		}

	
		public void showSaveMeDialog()
		{
				
	
				Debug.LogError("should show save me dialog"+savemeTransform);
			if(savemeTransform==null && !PoolManager.Pools["pooleffects"].IsSpawned(savemeTransform))
			{
			// Spawns at the world origin and keeps the transform, so repeated calls do not stack
			// prompts.
			savemeTransform=PoolManager.Pools["pooleffects"].Spawn("saveme",new Vector3(0,0,0),Quaternion.identity);
			}
		
		}

		
		/// <summary>
		/// The m_gameOver guard makes repeat calls do nothing. The three repeating invokes are
		/// cancelled by method name, and the menu opens 0.2 s later.
		/// </summary>
		public void adsSkippedGameOver()
		{
				if(!m_gameOver)
				{
						revmobAds.Instance.showBannerAd();	
						if(_player)
						{
								Utility.getPlayer().resetDamageAlpha();
						}
						Utility.destroyAllItemsWithTag("coin");
						m_gameOver=true;
						CancelInvoke("everySecRepeat");
						CancelInvoke("every10SecRepeat");
						CancelInvoke("monstercomingsound");
						Invoke("showGameOverGUI",0.2f);
					
				}
		}	
	/// <summary>
	/// Unlike the other game-over paths this one has no m_gameOver guard. It opens the challenge
	/// menu after 0.5 s.
	/// </summary>
	public void gameOverCha()
		{
				revmobAds.Instance.showBannerAd();
				m_gameOver=true;
				if(_player)
						{
								Utility.getPlayer().resetDamageAlpha();
						}
						Utility.destroyAllItemsWithTag("coin");
						CancelInvoke("everySecRepeat");
						CancelInvoke("every10SecRepeat");
						CancelInvoke("monstercomingsound");
						Invoke("showGameOverChaGUI",0.5f);
		
		}
		public void gameOverNoAmmo_I_H()
		{
			
		if(!m_gameOver)
		{
			revmobAds.Instance.showBannerAd();
				if(_player)
				{
						Utility.getPlayer().resetDamageAlpha();
				}
				Utility.destroyAllItemsWithTag("coin");
				m_gameOver=true;
				CancelInvoke("everySecRepeat");
				CancelInvoke("every10SecRepeat");
				CancelInvoke("monstercomingsound");
				Invoke("showGameOverGUI",0.5f);
				revmobAds.Instance.showBannerAd();
		}
	}
	/// <summary>
	/// In the four listed modes the game is frozen and a save-me offer is shown while the ad-click
	/// count is under 3. At 3 or more the run ends as if the offer were skipped.
	/// </summary>
	public void gameOverPlayerDead()
	{
			
			if(m_mode==Constants.C_GAME_CONSTANTS.MODES.CHALLENGE || m_mode==Constants.C_GAME_CONSTANTS.MODES.INFINITE || m_mode==Constants.C_GAME_CONSTANTS.MODES.HARCORE || m_mode==Constants.C_GAME_CONSTANTS.MODES.PARTY)
			{
					if(Utility.getDataSave().getNoOfTimesAdsClicked()<3)
					{
							// A time scale of 0 also halts scaled Invoke timers until the scale is
							// restored.
							Time.timeScale=0.0f;
							showSaveMeDialog();
					}
					else
					{
							adsSkippedGameOver();
					}
			}else
			{
					// Other modes skip the offer and go straight to the shared game-over sequence.
					if(!m_gameOver)
					{
							revmobAds.Instance.showBannerAd();
							if(_player)
							{
									Utility.getPlayer().resetDamageAlpha();
							}
							Utility.destroyAllItemsWithTag("coin");
							m_gameOver=true;
							CancelInvoke("everySecRepeat");
							CancelInvoke("every10SecRepeat");
							CancelInvoke("monstercomingsound");
							Invoke("showGameOverGUI",0.5f);
							revmobAds.Instance.showBannerAd();
					}
			}
		
	}
	
	//general game over. includes time out and no enimies on screen	
	public void gameOver()
		{
				if(!m_gameOver)
				{
						revmobAds.Instance.showBannerAd();
						if(_player)
						{
								Utility.getPlayer().resetDamageAlpha();
						}
						Utility.destroyAllItemsWithTag("coin");
						m_gameOver=true;
						CancelInvoke("everySecRepeat");
						CancelInvoke("every10SecRepeat");
						CancelInvoke("monstercomingsound");
						Invoke("showGameOverGUI",0.5f);
						revmobAds.Instance.showBannerAd();
						
						
				}
		}
	
	
		/// <summary>
		/// Reloads the boss scene when the challenge wave type is BOSS, otherwise the challenge
		/// scene. Both branches despawn the whole effects pool before loading.
		/// </summary>
		public void restartIn2Sec()
		{	
				if(Utility.getGame().getChallengeWaveType_EZB()==EnumData.WAVE_TYPE.BOSS)
				{
						PoolManager.Pools["pooleffects"].DespawnAll();
						Utility.Instance.loadLevel(Constants.C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL);
				}else
				{
						PoolManager.Pools["pooleffects"].DespawnAll();
						Utility.Instance.loadLevel(Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL);
				}
				
		}
		
		
	
		public void cancelAutoRestartCha()
		{
				// Stops the pending restart that showGameOverChaGUI schedules for 2 s after the
				// menu appears.
				CancelInvoke("restartIn2Sec");
		}
	
		
		
		private void hideEnemyWaves()
		{
			_waveManager.hideShowAllWaves(false);
		}
		
		private void hideEnemyWavesCompletely()
		{

			_waveManager.hideAllWavesCompletely(false);
		}
		
		private void hideStuffOnScreen()
		{
				if(_player)
				{
						__player.hideMe();
				}
				
		}
	
		/// <summary>
		/// Deactivates the player object and hides its health bar and the coin count.
		/// showStuffOnScreen reverses all three.
		/// </summary>
		private void hidePlayerOnScreen()
		{
				if(_player)
				{
						__player.hideHealthbar();
						_player.SetActive(false);
						Utility.getInfModeGUIManager().hideCoinCount();
				}
		}
	
		private void showStuffOnScreen()
		{
				_player.SetActive(true);
				_player.GetComponent<player>().showHealthbar();
				Utility.getInfModeGUIManager().showCoinCount();
		}
	
		
		/// <summary>
		/// The last child of the menu's RectTransform is taken as the auto-restart text, and
		/// autoRestartUpdateOn flags it for updating. The timeline runs: drop animation now,
		/// breathing trigger at 1 s, scene restart at 2 s.
		/// </summary>
		private void showGameOverChaGUI()
		{

			Transform spawni=PoolManager.Pools["pooleffects"].Spawn("gameovermenucha");
			
			
			gameoverMenu=spawni.gameObject;
			
			RectTransform __transform=gameoverMenu.GetComponent<RectTransform>();
			int noOfChildrens=__transform.childCount;
			Transform __child=__transform.GetChild(noOfChildrens-1);
			GameObject _txtChild=__child.gameObject;
			if(gameoverMenu && _txtChild)
			{
				Text _textChild=_txtChild.GetComponent<Text>();
				autoRestartText=_textChild;
				autoRestartUpdateOn=true;
			
			}
		
			updateGameOverDataCha();
			gameoverMenu.GetComponent<Animator>().SetBool("timeselectorwindowdown",true);
			Invoke("gameoverbreath",1);	
			hidePlayerOnScreen();
			Invoke("restartIn2Sec",2);
		}
		
		private void showGameOverGUI()
		{
				Transform spawni=PoolManager.Pools["pooleffects"].Spawn("gameovermenu");
				if(spawni!=null)
				{
				
						gameoverMenu=spawni.gameObject;
						int currHighscore=m_dataSave.getHighScore();
						int currHighscoreHARD=m_dataSave.getHighScore_HARDCORE();
						int currScore=m_dataSave.getCurrentHighScore();
						int currScoreHard=m_dataSave.getCurrentHighScore_HARDCORE();
			
						// A best score equal to the current score means this run set or matched
						// the record. For example, best 500 and current 500 in infinite mode saves
						// the high score. Hardcore mode uses its own pair of values.
						if(currHighscore==currScore && m_mode==Constants.C_GAME_CONSTANTS.MODES.INFINITE)
						{
								m_dataSave.saveHIGH_SCORE();
						}else if(currHighscoreHARD==currScoreHard && m_mode==Constants.C_GAME_CONSTANTS.MODES.HARCORE)
						{
								m_dataSave.saveHIGH_SCORE_HARDCORE();
						}
			
						// The same best score is submitted to the social manager only when
						// connected.
						if(m_dataSave.getConnected())
						{
								
								if(m_mode==Constants.C_GAME_CONSTANTS.MODES.HARCORE)
								{
										if(currHighscoreHARD==currScoreHard)
										{
												Utility.getSocialManager().SavePlayerScore(currHighscoreHARD);
										}
								}else if(m_mode==Constants.C_GAME_CONSTANTS.MODES.INFINITE)
								{
										if(currHighscore==currScore)
										{
												Utility.getSocialManager().SavePlayerScore(currHighscore);
										}
								}
								
				
						}
			
										
						updateGameOverData();
				
						gameoverMenu.GetComponent<Animator>().SetBool("timeselectorwindowdown",true);
						Invoke("gameoverbreath",1.5f);	
						hidePlayerOnScreen();
				}
		}
	
		/// <summary>
		/// Ends the drop animation's bool and fires the breathing trigger. gameoverMenu must
		/// already have been set by one of the menu methods.
		/// </summary>
		void gameoverbreath()
		{
				gameoverMenu.GetComponent<Animator>().SetBool("timeselectorwindowdown",false);
				gameoverMenu.GetComponent<Animator>().SetTrigger("gameoverbreath");
		}
	
		public void setGameOver()
		{
				// Besides ending the game, this turns off the coin flag that the other game-over
				// paths leave unchanged.
				m_coin_on_mp=false;
				m_gameOver=true;
		}
	
		public void resetGameOverTo(bool val)
		{
				m_gameOver=val;
		}

		private void updateGameOverDataCha()
		{
			if(gameoverMenu)
				{
						// UI text is found by tag, so the spawned menu must carry an object tagged
						// "currentcoins".
						GameObject __currentCoinsObj=GameObject.FindGameObjectWithTag("currentcoins");
						if(__currentCoinsObj)
						{
								string coins=m_dataSave.getCurrentCoinCount().ToString();
								
							Debug.Log("setting coins to:"+coins);
								__currentCoinsObj.GetComponent<Text>().text=coins;
						}
						
				}
				
						
		}
		
		//update game over gui
		private void updateGameOverData()
		{
				
				if(gameoverMenu)
				{
						GameObject __currentCoinsObj=GameObject.FindGameObjectWithTag("currentcoins");
						GameObject __currentScoreObj=GameObject.FindGameObjectWithTag("currentscorepause");
						GameObject __highscoreObj=GameObject.FindGameObjectWithTag("highscore");
					
						// Only the score and coin objects are checked. The high-score text is
						// written whenever those two exist.
						if(__currentScoreObj && __currentCoinsObj)
						{


							// Hardcore mode reads the hardcore score and best. Every other mode
							// uses the regular pair.
							bool hard=m_mode==Constants.C_GAME_CONSTANTS.MODES.HARCORE;
							string score=(hard ? m_dataSave.getCurrentHighScore_HARDCORE() : m_dataSave.getCurrentHighScore()).ToString();
							string coins=m_dataSave.getCurrentCoinCount().ToString();
					
							string highscore=(hard ? m_dataSave.getHighScore_HARDCORE() : m_dataSave.getHighScore()).ToString();
						 
							__currentScoreObj.GetComponent<Text>().text=score;
							__currentCoinsObj.GetComponent<Text>().text=coins;
							__highscoreObj.GetComponent<Text>().text=highscore;
												
						}
				}
				
		}
	
		public void pauseRunningGame()
		{
				revmobAds.Instance.showBannerAd();
				
				// The component flag and the saved flag are set together. resetCountdown clears
				// both.
				m_gamePaused=true;
				m_dataSave.setGamePaused(true);
				_gameFSM.ChangeState(StateGamePaused.Instance);
		}
	
		public void challengeComplete()
		{
		
			hidePlayerOnScreen();
			m_gameOver=true;
			CancelInvoke("everySecRepeat");
			CancelInvoke("every10SecRepeat");
			CancelInvoke("monstercomingsound");
			Debug.Log(challengeCompleteMenu);
			// The menu is spawned once and kept in the field, so later calls reuse it.
			if(challengeCompleteMenu==null)
			{
				challengeCompleteMenu=PoolManager.Pools["pooleffects"].Spawn("levelcompletemenu");
			}
		
			if(challengeCompleteMenu)
			{
				GameObject __currentCoinsObj=GameObject.FindGameObjectWithTag("currentcoins");
				if(__currentCoinsObj)
				{
						string coins=m_dataSave.getCurrentCoinCount().ToString();
						__currentCoinsObj.GetComponent<Text>().text=coins;
                }
				// The completed-challenge count drives the unlocks: more than 50 unlocks unlimited
				// ammo, and more than 30 grants the slow-mo increase. The same count is submitted
				// as the player score.
				int val_ANALYTICS=Utility.getDataSave().getChallengesCompleted();
                
                
				if(!m_dataSave.isUnlimitedAmmoUnlocked() && val_ANALYTICS>50)
                {
                        m_dataSave.unlockUnlimitedAmmo();
                }
                
                if(!m_dataSave.isSlowMoUnlocked() && val_ANALYTICS>30)
				{
                        m_dataSave.changeSlowMoIncFor(9999);
                }
                
                if(m_dataSave.getConnected())
				{
                        Utility.getSocialManager().SavePlayerScore(val_ANALYTICS);
                }
			}
			challengeCompleteMenu.GetComponent<Animator>().SetBool("timeselectorwindowdown",true);

			int starsObtained=m_dataSave.getStarsObtained();
			// Children 2 to 4 of the menu are the star objects, and all three are hidden first.
			// The next loop turns on the first starsObtained of them. For example, 2 stars shows
			// children 2 and 3 and leaves 4 hidden.
			for(int i=2;i<5;i++)
			{
				GameObject star=challengeCompleteMenu.GetComponent<RectTransform>().GetChild(i).gameObject;
				if(star && star.activeSelf)
				{
					star.SetActive(false);
				}
			}

			for(int i=0;i<starsObtained;i++)
			{
				int actualStarIndex=i+2;
				GameObject star=challengeCompleteMenu.GetComponent<RectTransform>().GetChild(actualStarIndex).gameObject;
				if(star && !star.activeSelf)
				{
					star.SetActive(true);
                }else
				{
					star.SetActive(false);
                }
			}
		
			Invoke("leveloverbreath",1);
		}
	
		/// <summary>
		/// Runs 1 s after challengeComplete to move the result menu from its drop animation to the
		/// breathing trigger.
		/// </summary>
		void leveloverbreath()
		{
				challengeCompleteMenu.GetComponent<Animator>().SetBool("timeselectorwindowdown",false);
				challengeCompleteMenu.GetComponent<Animator>().SetTrigger("gameoverbreath");
		}
	
	 /// <summary>
	 /// Only waits. It has effect only when run with StartCoroutine and yielded on by another
	 /// coroutine.
	 /// </summary>
	 IEnumerator WaitForTime(float time)
	{
				yield return new WaitForSeconds(time);
	}
	
		/// <summary>
		/// The coin multiplier is looked up in the hardcore coin table by weapon name and stored in
		/// saved data. The notice appears 0.5 s later.
		/// </summary>
		public void setHardcoreWeapon(string name)
		{
			hardcoreWeaponSelected=name;
			float cValue=Constants.HARDCORE_MODE_COIN_TABLE.HARDCORE_COIN_TABLE[name];
			float __value=cValue;
			m_dataSave.setHardCoreMultiplier(__value);
			Invoke("showhardcoremsg",0.5f);
		}
		
		public void startHardcoreMode()
		{
				loadPrefabs();
				enableComponents();
				m_dataSave.disablePause(false);
				showSpeedBtn();
				// Start order: the get-ready effect at 1.5 s, then the first hardcore wave at 2.5
				// s.
				Invoke("getReadyHardcore",1.5f);
				Invoke("startHardcoreWaveInv",2.5f);
				
		}
		
		private void startHardcoreWaveInv()
		{
				activateHardcoreWaveManually();
			
		}
		
		//show text mesg for hardcore mode
		private void showhardcoremsg()
		{
				hardcoreMsg=Utility.loadResource(Constants.C_Paths.hardcoremodenotice);
				hardcoreMsg=Instantiate(hardcoreMsg,Vector3.zero,Quaternion.identity)as GameObject;
		
		}
		
		private void getReadyHardcore()
		{
			PoolManager.Pools["pooleffects"].Spawn("getready");
		}

		public void continueToNextChallenge()
		{
				
				DataSave _dataSave=Utility.getDataSave();
			
				// incrementChallengeLevel returns -1 when there is no next level. In that case the
				// run is cleared, time scale is restored to 1, stats are saved and the menu scene
				// loads. Otherwise score and coins reset and the challenge scene reloads.
				int newChallengeLevel=_dataSave.incrementChallengeLevel();
				if(newChallengeLevel==-1)
				{
						m_dataSave.setchallengeSet1CompMsgShown(true);
						_dataSave.resetCurentScore();
						_dataSave.resetCurrentCoins();
						Utility.setTimeScaleTo(1);
						Utility.getDataSave().saveStatsData();
						Utility.getDataSave().hideAllMessageFromAnywhere();
						PoolManager.Pools["pooleffects"].DespawnAll();
						Utility.Instance.loadLevel(Constants.C_SCENE_NAMES.Menu);
						Utility.Instance.resetStack();
				}else
				{
						_dataSave.setGameMode(Constants.C_GAME_CONSTANTS.MODES.CHALLENGE);
						_dataSave.resetCurentScore();
						_dataSave.resetCurrentCoins();
						PoolManager.Pools["pooleffects"].DespawnAll();
						Utility.Instance.loadLevel(Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL);	
				}
			
		}

		
		public void screenTouched(Gesture _ges)
		{
		}
		
		public void shareScoreOnFacebook(string status)
		{
			
		}
		
	    /// <summary>
	    /// Same placement rule as the other pickups, with x drawn from 35 to 80 percent of the
	    /// width, at y 5 and z 1.
	    /// </summary>
	    public void addCoinToGame()
		{
			if(!m_gamePaused)
			{
				Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
				float randomPos=ExtRandom<int>.getRandomNo(35,80)/100f;
				float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
				float _yP=5;
				GameObject __coinPrefab=Utility.loadResource(Constants.SKY_ITEMS.coinSky);
				__coinPrefab=Instantiate(__coinPrefab,new Vector3(_xP,_yP,1),Quaternion.identity)as GameObject;
			}
		}
		
	/// <summary>
	/// The 10 to 45 percent range keeps coins in the left part of the screen, and the "coinmp1" tag
	/// marks them for that side.
	/// </summary>
	private void addCoinToMulti1()
		{
			if(!m_gamePaused)
			{
				Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
				float randomPos=ExtRandom<int>.getRandomNo(10,45)/100f;
				float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
				float _yP=5;
				GameObject __coinPrefab=Utility.loadResource(Constants.SKY_ITEMS.coinSky);
				__coinPrefab=Instantiate(__coinPrefab,new Vector3(_xP,_yP,1),Quaternion.identity)as GameObject;
				__coinPrefab.tag="coinmp1";
			}
		}
		

	/// <summary>
	/// The 55 to 90 percent range keeps coins in the right part of the screen, tagged "coinmp2".
	/// </summary>
	private void addCoinToMulti2()
		{
			if(!m_gamePaused)
			{
				Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
				float randomPos=ExtRandom<int>.getRandomNo(55,90)/100f;
				float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
				float _yP=5;
				GameObject __coinPrefab=Utility.loadResource(Constants.SKY_ITEMS.coinSky);
				__coinPrefab=Instantiate(__coinPrefab,new Vector3(_xP,_yP,1),Quaternion.identity)as GameObject;
				__coinPrefab.tag="coinmp2";
			}
		}
		
		/// <summary>
		/// Party coins use 40 to 80 percent and the "coinmp" tag. The game-over cleanup destroys by
		/// the "coin" tag, which does not match these retagged coins.
		/// </summary>
		public void addCoinToGameParty()
		{
			if(!m_gamePaused)
			{
				Vector2 objScreenWidth=Utility.getScreenWidthFromWorldZero();
				float randomPos=ExtRandom<int>.getRandomNo(40,80)/100f;
				float _xP=-objScreenWidth.x/2+objScreenWidth.x*randomPos;
				float _yP=5;
				GameObject __coinPrefab=Utility.loadResource(Constants.SKY_ITEMS.coinSky);
				__coinPrefab=Instantiate(__coinPrefab,new Vector3(_xP,_yP,1),Quaternion.identity)as GameObject;
				__coinPrefab.tag="coinmp";
			}
		}
		
		public ArrayList getLanes()
		{
				return _laneList;
		}
		
		/// <summary>
		/// Lane numbers start at 1, so lane 1 is list index 0.
		/// </summary>
		public Lane getLaneByLaneNo(int __index)
		{
				return (Lane)_laneList[__index-1];
		}
		

}
