#define LOG
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.UI;
using PathologicalGames;
using UnityEngine.SocialPlatforms;
using Constants;

public class DataSave : MonoBehaviour {


	bool[] scorePassedArray;
	
	int m_timesAdsClicked;
	public void incAdsClicked()
	{
		if ( m_timesAdsClicked <= 2)
			m_timesAdsClicked++;
	}
	public int getNoOfTimesAdsClicked()
	{
		return m_timesAdsClicked;
	}

	public void setChallengeModeType( int type )
	{
		m_challengeSet = type;
	}

	public int getChallengeSet()
	{
		if( m_challengeSet > 0 )
		{
			return m_challengeSet;
		}
		return 0;
	}


    bool adShown = false;

    public void setAdShown( bool value )

    {
        adShown = value;
    }

    public bool isAdShown()
    {
        return adShown;
    }

    void adCheck()
    {
        if (Application.isPlaying)
        {
            adShown = false;
            Game g = Utility.getGame();
            if (g != null)
            {
                g.setAdShownTo(false);
            }
        }
    }

	public int getTotalCoinsSpent()
	{
		return (int)m_coinsSpent;
	}


	int m_challengeSet=0;
	bool _pauseDisabled=false;

	public void disablePause( bool val )
	{
		_pauseDisabled = val;
	}

	public bool isPauseDisabled()
	{
		return _pauseDisabled;
	}

	public void saveStatsData()
	{
		PlayerPrefs.SetFloat( "TOTAL_TIME_SPENT", (float)_totalTimeInGame);
		PlayerPrefs.SetInt( "TOTAL_COINS_SPENT", (int)m_coinsSpent );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_NO_OF_TIMES_RELOAD_PRESSED, a_no_of_times_reload_pressed );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_BULLET_BLOCK_COUNT,a_no_of_times_bullets_blocked);
		Debug.LogError( "setting coin multi:" + coinMultiplierOnFor );

		PlayerPrefs.SetInt( "TOTAL_TIMES_PLAYED",TOTAL_TIMES_PLAYED );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAL_3STAR_COUNT ,a_no_of_cha_comp_3stars);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT , a_no_of_cha_comp  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT2 , a_no_of_cha_comp2  );
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC , a_die_in_sec  );
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MIN , a_die_in_sec_min  );
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MAX , a_die_in_sec_max  );
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_AVG , a_die_in_sec_avg  );
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_HEALTHPACKUSED , a_healhPacksUsed  );
		PlayerPrefs.SetInt( "TOTAL_SAVEME_USED" , m_saveMeUsed  );


		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_CRATE_HIT , a_no_of_crates_hit  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_DINO_KILLS , a_no_ofdino_killed  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_FOUR_LEG_KILLED , a_no_of_forleg_killed  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_GG_KILLS , a_no_of_enemy_killed_gravity  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_HH_KILLS , a_no_of_halfhuman_killed  );

		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_WAVES_SUR_COUNT , a_waves_survived  );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_ONE_MIN_KILLS , a_monster_killed_in_1min  );
		PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR , coinMultiplierOnFor );
		PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_SPEED_ON_FOR , speedOnFor );
		PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_SLOWMO_ON_FOR , slowMoOnFor  );
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE", m_highScore );
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE_HARDCORE", m_highScore_HARDCORE );

		PlayerPrefs.SetInt( "TOTAL_SPINCARDS", m_spinCards );
		PlayerPrefs.SetInt( "TOTAL_SPINCARDS_USED", m_spinCardsUsed );
		PlayerPrefs.SetInt( "TOTAL_SPINCARDS_PRIZES", m_prizeWonInSpin );


		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_WEAPON_PICKED, ss_weaponPicked);

		//a_coins_collected is the coin count got in the game
		m_coins += a_coins_collected;

		Unibiller.CreditBalance ( "gold", a_coins_collected );
	
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT , m_coins );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_NO_OF_TIMES_AMMO_OVER, a_no_times_ammo_over);
		if(noFenceDestroyed == true)
		{
			a_enemieskilled_wo_destroyingfence += a_no_of_local_kills;
		}
		else
		{
			a_enemieskilled_wo_destroyingfence += a_enemieskilled_wo_local_destroyingfence;

		}

		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_KILLS_WO_DES_FENCE , a_enemieskilled_wo_destroyingfence);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_WEAPONBOX_GENERATED, a_no_of_weaponbox_generated);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_PLASMA_KILLS, a_no_of_enemy_killed_plasma);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_PISTOL_KILLS, a_no_of_enemy_killed_pistol);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_ROCKET_KILLS, a_no_of_enemy_killed_rocket);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAINGUN_KILLS, a_no_of_enemy_killed_chaingun);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_GG_KILLS, a_no_of_enemy_killed_gravity);
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_ACHIEVEMENTS_DONE , a_no_of_ach_done );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_KILLS , a_no_of_kills );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_LANE_SWITCH_COUNT, a_movement_lanes_player );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_SKELETON_KILLS, a_no_of_skeletons_killed );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOCUHED_COUNT , a_touched_by_monster );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_WAVES_SUR_NOHIT_COUNT , a_waves_survived_wo_hit );
		PlayerPrefs.Save();
	}



	public string isAchievementDone( string achName )
	{
		string val = PlayerPrefs.GetString( achName ); //true/false/null
		if( val == "true" || val == "TRUE" )
		{
			return "true";
		}
		return "false";
	}

	


	bool swipeOn=true;

	public bool isSwipeOn()
	{
		return swipeOn;
	}


	public void setSwipeTo( bool val )
	{
		if( val == true  )
		{
			PlayerPrefs.SetString( "SWIPEON" , "true" );
			swipeOn = true;
		}
		else
		{
			swipeOn = false;
			PlayerPrefs.SetString( "SWIPEON" , "false" );
		}
		PlayerPrefs.Save();

	}

	/*
	 * After an Achievement is done do the following:
	 * play cool sounds and show 
	 */
	public void setAchievementDone( string achName  )
	{
#if LOG
		Debug.LogError( achName + " Done" );

#endif
		PoolManager.Pools["pooleffects"].Spawn("fireworks" , new Vector3(0.7f, 0f , 0f)  , Quaternion.identity );
		SoundSystem.playFireworkSound();
		SoundSystem.playFireworkSound();
		a_no_of_ach_done++;	
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_ACHIEVEMENTS_DONE , a_no_of_ach_done );
		PlayerPrefs.SetString( achName , "true" );

		PlayerPrefs.Save();
	}


	Transform impMsg;

    private int m_partyBestScore;

	bool m_waitingForCoins=false;

	bool m_directWaitingForCoins = false;

	public void setWaitingForCoinsToResumeGame( bool val )
	{
		m_waitingForCoins = val;
	}

	public void setDirectWaitingCoinsToResumeGame( bool val )
	{
		m_directWaitingForCoins = val;
	}

	public bool isWaitingForCoins_DIRECT()
	{
		return m_directWaitingForCoins;
	}

	public bool isWaitingForCoins()
	{
		return m_waitingForCoins;
	}

	public void showImportantMessages( string message )
	{
		if( impMsg == null )
		{
			impMsg = PoolManager.Pools["pooleffects"].Spawn( "imgmsg" );
			if(impMsg)
			{
				Text versionText = impMsg.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject.GetComponent<Text>();
				versionText.text = message;
			}
			vp_Timer.In( 2, new vp_Timer.ArgCallback( hideImpMsg ) , impMsg );
		}
	}

    string m_playerUserName;
	public string getPlayerGuestUserName()
	{
		return m_playerUserName;
	}

	public void setPlayerGuestUserName( string name )
	{
		m_playerUserName = name;
		PlayerPrefs.SetString( "USERNAME" , name );
		PlayerPrefs.Save();
	}


    public void showSmallImpMsg(string message)
    {
        if (smallImpMsg == null)
        {
            smallImpMsg = PoolManager.Pools["pooleffects"].Spawn("smallimpmsg");
            if (smallImpMsg)
            {
                Text versionText = smallImpMsg.GetComponent<RectTransform>().GetChild(0).GetChild(0).gameObject.GetComponent<Text>();
                versionText.text = message;
            }
            vp_Timer.In(4.8f, new vp_Timer.ArgCallback(hideSmallImpMsg), smallImpMsg);
        }
    }

	Transform smallImpMsg;

	public void hideAllMessageFromAnywhere()
	{
		if( impMsg && PoolManager.Pools["pooleffects"].IsSpawned( impMsg ) )
		{
			PoolManager.Pools["pooleffects"].Despawn( impMsg );
			impMsg = null;
		}
		if( smallImpMsg && PoolManager.Pools["pooleffects"].IsSpawned( smallImpMsg ) )
		{
			PoolManager.Pools["pooleffects"].Despawn( smallImpMsg );
			smallImpMsg = null;
		}
	}

	public void checkForMSG()
	{
		if( impMsg && PoolManager.Pools["pooleffects"].IsSpawned( impMsg ) )
		{
			PoolManager.Pools["pooleffects"].Despawn( impMsg );
			impMsg = null;
		}
	}

	public void hideSmallImpMsg( object obj )
	{
		Transform msg = (Transform)obj;
		if( msg && PoolManager.Pools["pooleffects"].IsSpawned( msg ) )
		{
			PoolManager.Pools["pooleffects"].Despawn( msg );
			smallImpMsg = null;
		}
	}

	public void hideImpMsg( object obj )
	{
		Transform msg = (Transform)obj;
		if( msg && PoolManager.Pools["pooleffects"].IsSpawned( msg ) )
		{
			PoolManager.Pools["pooleffects"].Despawn( msg );
			impMsg = null;
		}
	}

    int ss_weaponPicked;
    public void weaponPicked( string weapon )
    {
        ss_weaponPicked++;

        if( ss_weaponPicked < 5 )
        {

            if( weapon == C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER )
            {
                SoundSystem.playAchievementDownSound();
                showOKMsgBox2( "Tap and hold to shoot." );
            }
            else if(ss_weaponPicked == 1 )
            {
                SoundSystem.playAchievementDownSound();
                showOKMsgBox2( "Swipe Left/Right to switch weapons." );
            }

        }
        else if ( ss_weaponPicked == 8 )
        {

            SoundSystem.playAchievementDownSound();
            showOKMsgBox2( "Long Swipe Down to drop current weapon." );

        }
    }



    private bool cha_set1_completed=false;
    public void onLeaderBoardDestroy()
    {
        okMsgBoxOn = false;
        okmsgBoxGO = null;
    }

    public void onGameOrStoreKill()
    {
        storeokMsgBoxOn = false;
    }

	private bool m_gamePaused = false;
	private bool isConnectedToInternet = false;
	private string m_playerAutoMovement;
	private string m_sounds;
	private string m_music;
	private string m_tutorialSurvival;
	private string m_adsRemoved;
	private int m_challengeDifficulty;
	private int m_saveMeUsed=0;
	private int m_saveMeUsed_LOCAL=0;
	private int m_sheepsKilled=0;
	private string m_activeMiniGame;


	private int a_no_of_ach_done = 0;
	public int getTotalAchievementDone()
	{
		if( a_no_of_ach_done >= 0 )
		{
			return a_no_of_ach_done;
		}
		else
		{
			return 0;
		}
	}

	private int a_no_of_crates_hit = 0;

	private int a_no_of_kills =0;
	public int getTotalEnemiesKilled()
	{
		return a_no_of_kills;
	}

	private int a_no_of_local_kills = 0;
	public int getTotalLocalEnemiesKilled()
	{
		return a_no_of_local_kills;
	}

	public void resetLocalKills()
	{
		a_no_of_local_kills = 0;
	}

	public void showOKMsgBox2( string s )
	{
		GameObject g =  Utility.loadResource( C_Paths.okmsgbox2 );
		g = Instantiate( g, Vector3.zero , Quaternion.identity) as GameObject;
		Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);

		GameObject go = GameObject.FindGameObjectWithTag( "storeitemlist" );
		//reverse the interactable/blocksRaycasts value
		if(go)
		{
			CanvasGroup temp  = go.GetComponent<CanvasGroup>();
			if(temp)
			{
				temp.interactable = !temp.interactable;
				temp.blocksRaycasts = !temp.blocksRaycasts;
			}
		}

		if( t )
		{
			Text versionText = t.GetComponent<Text>();
			if(versionText)
			{
				versionText.text = s;
				SoundSystem.playAchievementDownSound();
				Time.timeScale = 0;
			}
			
		}
		
	}
	//used to block the flow of msgs while shopping
    bool storeokNoToggleMsgBoxOn = false;
    public void setStoreOkNoToggleMsgBoxTo( bool val )
    {
        storeokNoToggleMsgBoxOn = val;
    }
    

    bool storeokMsgBoxOn = false;

    public void setStoreOkMsgBoxTo( bool val )
    {
        storeokMsgBoxOn = val;
    }
    

	bool okMsgBoxOn = false;

	public void setOkMsgBoxTo( bool val )
	{
		okMsgBoxOn = val;
		if( okmsgBoxGO )
		{
			okmsgBoxGO.SetActive( true );
		}
	}

	bool m_spinActive = true;
	public void setSpinTo( bool val )
	{
		m_spinActive = val;
	}

	public bool isSpinWheelActive () 
	{
		return m_spinActive;
	}

	public void resetSpin()
	{
		m_spinActive = true;
	}

	bool okNoToggleMsgBoxOn=false;

	public void setOkNoToggleMsgBoxTo( bool val )
	{
		okNoToggleMsgBoxOn = val;
	}

	public int getNoOfSkeletonsKilled()
	{
		return a_no_of_skeletons_killed;
	}
	public int getNoOfFourLegKilled()
	{
		return a_no_of_forleg_killed;
	}
	public int getNoOfDinoKilled()
	{
		return a_no_ofdino_killed;
	}	
	public int getNoOfHalfHumanKilled()
	{
		return a_no_of_halfhuman_killed;
	}

	public int getNoOfWavesSurvived()
	{
		return a_waves_survived;
	}

	public int getNoOfWavesSurvivedNoHit()
	{
		return a_waves_survived_wo_hit;
	}

	public int getNoOfTimesMoved()
	{
		return a_movement_lanes_player;
	}

	public int getNoOfTimesTouched()
	{
		return a_touched_by_monster;
	}

	public int getNoOfBulletsBlocked()
	{
		return a_no_of_times_bullets_blocked;
	}

	public int getNoOfWeaponsActive()
	{
		return a_no_of_weapons_active;
	}

	public int getNoOfEnemyKilledWithGravity()
	{
		return a_no_of_enemy_killed_gravity;
	}

	public int getNoOfEnemyKilledWithPlasma()
	{
		return a_no_of_enemy_killed_plasma;
	}

	public float getDieTime_survival()
	{
		return a_die_in_sec;
	}

	public int getNoOfLocalCoinsCollected()
	{
		return a_coins_collected;
	}

	public void showStoreNoToggleMsgBox( string s )
	{
		if(!storeokNoToggleMsgBoxOn)
		{
			storeokNoToggleMsgBoxOn = true;
			GameObject g =  Utility.loadResource( C_Paths.storeoknotogglemsgbox );
			g = Instantiate( g, Vector3.zero , Quaternion.identity) as GameObject;
			Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);
			if( t )
			{
				Text versionText = t.GetComponent<Text>();
				if(versionText)
				{
					versionText.text = s;
					SoundSystem.playAchievementDownSound();
				}
			}
		}
	}

    public void showStoreMsgBox( string s )
    {
        if (!storeokMsgBoxOn)
        {
            storeokMsgBoxOn = true;
            GameObject g = Utility.loadResource(C_Paths.storeokmsgbox);
            g = Instantiate(g, Vector3.zero, Quaternion.identity) as GameObject;
            Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);
            if (t)
            {
                Text versionText = t.GetComponent<Text>();
                if (versionText)
                {
                    versionText.text = s;
                    SoundSystem.playAchievementDownSound();
                }
            }
        }
    }

	GameObject okmsgBoxGO;
	public void showOKNoToggleMsgBox( string s, GameObject obj = null, string btnText = "" )
	{
		if( !okNoToggleMsgBoxOn )
		{
			okNoToggleMsgBoxOn = true;
			if( obj )
			{
				okmsgBoxGO = obj;
				obj.SetActive( false );
			}
			GameObject g =  Utility.loadResource( C_Paths.oknotogglemsgbox );
			g = Instantiate( g, Vector3.zero , Quaternion.identity) as GameObject;
			Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);
			if( t )
			{
				Text versionText = t.GetComponent<Text>();
				if(versionText)
				{
					versionText.text = s;
					SoundSystem.playAchievementDownSound();
				}
			}
            if ( btnText != string.Empty )
            {
                Transform t2 = g.GetComponent<RectTransform>().GetChild(0).GetChild(1).GetChild(0);
                if (t2)
                {
                    Text versionText = t2.GetComponent<Text>();
                    if (versionText)
                    {
                        versionText.text = btnText;
                        SoundSystem.playAchievementDownSound();
                    }
                }
            }

		}
	}

	public void showOKMsgBox( string s, GameObject obj = null, string btnText = "" )
	{
		if( !okMsgBoxOn )
		{
			okMsgBoxOn = true;
			if( obj )
			{
				okmsgBoxGO = obj;
				obj.SetActive( false );
			}
			GameObject g =  Utility.loadResource( C_Paths.okmsgbox );
			g = Instantiate( g, Vector3.zero , Quaternion.identity) as GameObject;
			Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);
			if( t )
			{
				Text versionText = t.GetComponent<Text>();
				if(versionText)
				{
					versionText.text = s;
					SoundSystem.playAchievementDownSound();
				}
			}
			
			if ( btnText != string.Empty )
			{
				Transform t2 = g.GetComponent<RectTransform>().GetChild(0).GetChild(1).GetChild(0);
				if (t2)
				{
					Text versionText = t2.GetComponent<Text>();
					if(versionText)
					{
						versionText.text = btnText;
						SoundSystem.playAchievementDownSound();
					}
				}			
			}
			
		}

		
	}


	public void showEmergencyMsg( string s )
	{
		GameObject g =  Utility.loadResource( C_Paths.emergencymsg );
		g = Instantiate( g, Vector3.zero , Quaternion.identity) as GameObject;
		Transform t = g.GetComponent<RectTransform>().GetChild(0).GetChild(0);
		if( t )
		{
			Text versionText = t.GetComponent<Text>();
			if(versionText)
			{
				versionText.text = s;
				SoundSystem.playAchievementDownSound();
				Time.timeScale = 0f;
			}
		}
		
	}
	
		
	public void incrementTotalEnemiesKilled()
	{
		a_no_of_kills++;
		a_no_of_local_kills++;
		if ( a_enemieskilled_wo_destroyingfence == C_ACHIEVEMENTS.V_A_NO_FENCE_REQD_REMOVED)
		{
			if( isAchievementDone ( C_ACHIEVEMENTS.A_kill_50_fence ) == "false" )
			{
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill_50_fence);
					Utility.getGame().A_kill_50_fence_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_kill_50_fence );
				}
			}
		}

		if( a_no_of_kills == C_ACHIEVEMENTS.V_A_KILL_REQD_1)
		{
			if( isAchievementDone ( C_ACHIEVEMENTS.A_kill100_enemies ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_enemies);
				Utility.getGame().A_kill100_enemies_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill100_enemies );
			}
		}
		else if( a_no_of_kills == C_ACHIEVEMENTS.V_A_SERIOUSLY_KILL )
		{
			if( isAchievementDone ( C_ACHIEVEMENTS.A_kill5000_enemies ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill5000_enemies);
				Utility.getGame().A_kill5000_enemies_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill5000_enemies ); 
			}
		}
	}
		
	
	public int getHealthPacksUsed()
	{
		return a_healhPacksUsed;
	}

	public void healthPackUsed()
	{
		a_healhPacksUsed++;
	}
	
	public double getTimeSpentInGame()
	{
		return _totalTimeInGame;
	}

	Transform notEnoughCoinsTR;
	
	void hideNotEnoughCoins()
	{
		if( notEnoughCoinsTR && PoolManager.Pools["pooleffects"].IsSpawned(notEnoughCoinsTR))
		{
			PoolManager.Pools["pooleffects"].Despawn(notEnoughCoinsTR);
			notEnoughCoinsTR = null;
		}
		
	}
	
	bool _modesPageOn = false;

	public void setModesPageStateTo( bool _flag )
	{
		GameObject g2 = GameObject.FindGameObjectWithTag( "gamenamemenu" );
		if(g2)
		{
			g2.GetComponent<UnityEngine.UI.Image>().enabled = !_flag;
		}
		_modesPageOn = _flag;
		if( _flag == true )
		{
			//turn off the menu about play :)
			if( GameObject.Find( "mainMenuUI" ) )
			{
				GameObject.Find( "mainMenuUI" ).GetComponent<MainMenuUI>().hidePlayBtn();
			}

		}
		else
		{
			if( GameObject.Find( "mainMenuUI" ) )
			{
				GameObject.Find( "mainMenuUI" ).GetComponent<MainMenuUI>().showPlayBtn();
			}
		}
	}

	public bool isModesPageOn()
	{
		return _modesPageOn;
	}

	private int a_movement_lanes_player=0;
	
	public void incLaneSwitch( float delta )
	{
		a_movement_lanes_player += (int) delta;
		if(a_movement_lanes_player == C_ACHIEVEMENTS.V_A_DISTANCE_MOVE_REQD )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_move_500_lane ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_move_500_lane);
				Utility.getGame().A_move_500_lane_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_move_500_lane  );
			}
		}
	}

    string survivalModeLocation = string.Empty;

	public int getDistanceTravelled()
	{
		return a_movement_lanes_player;
	}
	bool noFenceDestroyed = true;
	int a_enemieskilled_wo_destroyingfence;
	int a_enemieskilled_wo_local_destroyingfence;
	
	public void killCountOnFenceRemoved()
	{
		noFenceDestroyed = false;
		a_enemieskilled_wo_local_destroyingfence = a_no_of_local_kills;
	}

    int TOTAL_TIMES_PLAYED;
    
    public void achievementDone( string achName )
    {
        PlayerPrefs.SetString( achName , "true" );
        PlayerPrefs.Save();
        
    }

	public int getTotalTimesPlayed()
	{
		return TOTAL_TIMES_PLAYED;
	}

	public void incNoOfSkeletonsKilled(int count)
	{
		a_no_of_skeletons_killed += count;
	}
	public void incNoOfFourLegKilled(int count)
	{
		a_no_of_forleg_killed += count;
	}
	public void incNoOfDinoKilled(int count)
	{
		a_no_ofdino_killed += count;
	}	
	
	public void incNoOfHalfHumanKilled(int count)
	{
		a_no_of_halfhuman_killed += count;
	}	

	Transform alreadyPurchasedTR;
	
	public void hideDialogBox( object o )
	{
		if( alreadyPurchasedTR  && PoolManager.Pools[ "pooleffects" ].IsSpawned(alreadyPurchasedTR))
		{
			PoolManager.Pools[ "pooleffects" ].Despawn(alreadyPurchasedTR);
			alreadyPurchasedTR = null;
			Debug.LogError( "hide:" + alreadyPurchasedTR );
		}

	}

	int a_no_times_ammo_over;
	
	public void incAmmoOver( int count) 
	{
		a_no_times_ammo_over += count;
	}
	
	
	bool adStartTime=false;
	
	double _totalTimeInGame= 0d;
	
	public void setTimeSpentInGame( float time )
	{
		_totalTimeInGame += time/60f;
		PlayerPrefs.SetFloat( "TOTAL_TIME_SPENT", (float)_totalTimeInGame  );
		PlayerPrefs.Save();
	}
	
	public void setDieTimeInSurvivalMode( float time )
	{
		if( time < a_die_in_sec_min )
		{
			a_die_in_sec_min = time;
		}
		else if ( time > a_die_in_sec_max )
		{
			a_die_in_sec_max = time;
		}
		a_die_in_sec = time;
		
		if( time <= C_ACHIEVEMENTS.V_A_DIE_INSECONDS )
		{
			if( isAchievementDone ( C_ACHIEVEMENTS.A_diein15sec ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_diein15sec);
				Utility.getGame().A_diein15sec_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_diein15sec );
			}
		}

	}

	public void reduceCoinsBy_SPIN( int count )
	{
		m_coinsSpent += count;
		m_coins -= count;
		Unibiller.DebitBalance ( "gold", count );
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT , m_coins );
		PlayerPrefs.Save();
	}

	public bool reduceCoinsBy_MENU( int count )
	{
		m_coinsSpent += count;
		if( PlayerPrefs.HasKey( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT ) )
		{
			GameObject coinTop = GameObject.FindGameObjectWithTag( "storecoincounttop" );
			if( coinTop )
			{
				Text coinText = coinTop.GetComponent<Text>();
				Debug.Log( "current top/coins to change/Uni/total:" + coinText.text + "/" + count + "/" + Unibiller.GetCurrencyBalance( "gold" ) + "/" + m_coins );
				coinText.text = ( m_coins - count ).ToString();
				m_coins -= count;
				Unibiller.DebitBalance ( "gold", count );
				Debug.Log( "current top/coins to change/Uni/total:" + coinText.text + "/" + count + "/" + Unibiller.GetCurrencyBalance( "gold" ) + "/" + m_coins );
				PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT , m_coins );
				PlayerPrefs.Save();
				return true;
			}
			return false;
		}
		return false;
	}

	bool m_weaponCycleOn;

	public bool isWeaponCycleOn()
	{
		return m_weaponCycleOn;
	}

	public void setWeaponCycle( bool val )
	{
		m_weaponCycleOn = val;
	}

	public void reduceCoinsBy_INGAME( int count, bool main )
	{
		m_coinsSpent += count;
		int fromMain = Mathf.Max( 0, count - a_coins_collected );
		a_coins_collected -= count;
		if( a_coins_collected < 0 )
		{
			a_coins_collected = 0;
		}
		if( main )
		{
			m_coins -= fromMain;
			Unibiller.DebitBalance ( "gold", fromMain );
		}
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT , m_coins );
		PlayerPrefs.Save();
	}

	public int getCurrentCoinCount()
	{
		return a_coins_collected;
	}

	public void setNoOfLocalCoinsCollected( int count )
	{
		a_coins_collected = count;
	}

	public void resetCurrentCoins()
	{
		a_coins_collected = 0;
	}

	float _hardcoremultiplier;

	public void setHardCoreMultiplier( float multiplier )
	{
		_hardcoremultiplier = multiplier;
	}

	public float getHardCoreMultiplier()
	{
		return _hardcoremultiplier;
	}

	void showConfirmationBox( string _name, int _cost, bool _coinPurchase )
	{
		if(_cost > 0 && _cost < 5000000 &&  _name != string.Empty)
		{
			storeItemPicked_NAME = _name;
			storeItemPicked_PRICE = _cost;
			storeItemPicked_COIN = _coinPurchase;
			if( Application.loadedLevelName == C_SCENE_NAMES.STORE )
			{
				CanvasGroup canvasG = GameObject.FindGameObjectWithTag( "storeitemlist" ).GetComponent<CanvasGroup>();
				if( canvasG )
				{
					canvasG.interactable = !canvasG.interactable;
					canvasG.blocksRaycasts= !canvasG.blocksRaycasts;
					store_confirmation_box = Utility.loadResource( C_Paths.STORE_CONFIRM_BOX );
					store_confirmation_box =  Instantiate( store_confirmation_box ) as GameObject;
					if(store_confirmation_box )
					{
						GameObject contentPanel = store_confirmation_box.GetComponent<RectTransform>().GetChild(1).gameObject;
						if(contentPanel)
						{
							Text itemNameTarVal = contentPanel.GetComponent<RectTransform>().GetChild(0).GetComponent<Text>();
							Text itemPriceTarVal = contentPanel.GetComponent<RectTransform>().GetChild(1).GetComponent<Text>();
							if(itemNameTarVal && itemPriceTarVal)
							{
								itemNameTarVal.text = _name;
								if(_coinPurchase)
								{
									itemPriceTarVal.text = _cost.ToString();
								}
								else
								{
									float temp = ((float)_cost/100);
									itemPriceTarVal.text = "$" +  temp.ToString();
								}
							}
						}
					}
				}
			}
            else
            {
                if(_coinPurchase)
                {
                    bool purchaseSuccessful=false;
                    if(reduceCoinsBy_MENU(_cost))
					{
						string code = "U_" + _name;
						if( PlayerPrefs.HasKey( code ) )
						{
							purchaseSuccessful = true;
							
							if(_name == C_UNLOCKS.CCC_COIN_M10X)
							{
								Utility.getDataSave().changeCoinMulIncFor(10);
							}
							else if( _name == C_UNLOCKS.CCC_COIN_M5X )
							{
								Utility.getDataSave().changeCoinMulIncFor(5);
							}
							Utility.getDataSave().setUnlockstatusToTrue( code );
						}
                    }
                    if(purchaseSuccessful)
                    {
						Utility.getDataSave().showStoreMsgBox("Purchase successfully completed.")  ;
                    }
                    else
                    {
						Utility.getDataSave().showStoreMsgBox("Purchase Unsucessful.") ;
                    }
                }
                else
                {
                    //Money Purchase, start process
                    StorePurchase.Instance.purchaseProductForMoney( _name, 0,null );
                }
            }
		}
	}

	int m_spinCardsUsed;

	public int getSpinCardsUsed()
	{
		return m_spinCardsUsed;
	}

    public void checkForUnlockInGame( string unlockable, int cost )
    {
        if(cost > 0 && unlockable != string.Empty)
        {
            bool coinPurchase = false;
            if(cost%10 == 0)
            {
                coinPurchase = true;
            }
            if(coinPurchase)
            {

                int currCoins = (int)Unibiller.GetCurrencyBalance( "gold" );
                if( currCoins >= cost )
                {
                    GameObject[] arr = GameObject.FindGameObjectsWithTag( "ingamestoreconfirmbox" );
					bool purchaseSuccessful=false;
					if(reduceCoinsBy_MENU(cost))
					{
						string code = "U_" + unlockable;
						if( PlayerPrefs.HasKey( code ) )
						{
							purchaseSuccessful = true;

                            if (unlockable == C_UNLOCKS.CCC_COIN_M10X)
                            {
                                Utility.getDataSave().changeCoinMulIncFor(10);
                            }
                            else if (unlockable == C_UNLOCKS.CCC_COIN_M5X)
                            {
                                Utility.getDataSave().changeCoinMulIncFor(5);
                            }
                            else if (unlockable == C_UNLOCKS.CCC_SPRINT)
                            {
                                Utility.getDataSave().changeSpeedIncFor(20);
                            }
                            else if (unlockable == C_UNLOCKS.CCC_SLOWMO)
                            {
                                Utility.getDataSave().changeSlowMoIncFor(20);
                            }
							Utility.getDataSave().setUnlockstatusToTrue( code );
						}
					}
					if(purchaseSuccessful)
					{
						Utility.getDataSave().showStoreNoToggleMsgBox("Purchase successful.")  ;
					}
					else
					{
						Utility.getDataSave().showStoreNoToggleMsgBox("Purchase Unsuccessful.") ;
					}
                    
                }
                else
                {
                    Debug.LogError( "not enough coins " );
                    Utility.toggleCanvasGroupByTag("ingamestoreitemlist");
                    showStoreMsgBox("Not Enough Coins");
                }
            }
            else
            {
                //Money Purchase, start process
                string code = "U_" + unlockable;
                if(PlayerPrefs.HasKey(code))
                {
                    StorePurchase.Instance.purchaseProductForMoney( unlockable, cost ,gameObject );
                }
            }

        }
    }

    private void purchaseProductCoin(string _name, int _cost)
    {
		bool usernetflag = false;
		if(getConnected())
		{
			usernetflag = true;
		}
		
		bool purchaseSuccessful=false;
		if(reduceCoinsBy_MENU(_cost))
		{
			Utility.Instance.sendHitToGoogleFor( "purchase", "coin_purchase", null, -1 );
			string code = "U_" + _name;
			if( PlayerPrefs.HasKey( code ) )
			{
				purchaseSuccessful = true;
				if(_name == C_UNLOCKS.CCC_COIN_M10X)
				{
					changeCoinMulIncFor(10);
				}
				else if(_name == C_UNLOCKS.CCC_COIN_M5X)
				{
					changeCoinMulIncFor(5);
				}
				else if(_name == C_UNLOCKS.CCC_SPRINT)
				{
					changeSpeedIncFor(20);
				}
				else if(_name == C_UNLOCKS.CCC_SLOWMO)
				{
					changeSlowMoIncFor(20);
				}
				setUnlockstatusToTrue( code );
			}
		}
		if(purchaseSuccessful)
		{
			showStoreNoToggleMsgBox("Purchase successful.")  ;
		}
		else
		{
			showStoreNoToggleMsgBox("Purchase Unsuccessful.");
		}
    }

	private void purchaseProductMoney( string _name, int _cost )
	{
		string code = "U_" + _name;
		if( getConnected() )
		{
			Utility.Instance.sendHitToGoogleFor( "purchase", "money_purchase", null, -1 );
		}
		if( PlayerPrefs.HasKey(code) )
		{
			StorePurchase.Instance.purchaseProductForMoney( _name, _cost ,gameObject );
		}
	}
	
	public void checkForUnlock( string unlockable, int cost )
	{
		if(cost > 0 && unlockable != string.Empty)
		{
			bool coinPurchase = false;
			if(cost%10 == 0)
			{
				coinPurchase = true;
			}
			if(coinPurchase)
			{
				int currCoins = (int)Unibiller.GetCurrencyBalance( "gold" );
				if( currCoins >= cost )
				{	
					if(unlockable != string.Empty && cost > 0)
					{
						purchaseProductCoin( unlockable, cost );
						
					}
				}
				else
				{
                    if (Application.loadedLevelName == C_SCENE_NAMES.STORE)
                    {
                        Utility.toggleCanvasGroupByTag("storeitemlist");
                        showStoreMsgBox("Not Enough Coins");
                    }
                    else
                    {
                        Debug.LogError("not enough coins ");
                        Utility.toggleCanvasGroupByTag("ingamestoreitemlist");
                        showStoreMsgBox("Not Enough Coins");
                    }
				}
			}
			else
			{
				//Money Purchase, start process
				purchaseProductMoney( unlockable,cost );
			}
		}
	}
	
	int m_electricGunLevel=0;
	int m_rocketLauncherLevel=0;
	int m_plasmaGunLevel=0;
	int m_pistolGunLevel=0;
	int m_gravityGunLevel=0;
	int m_flameThrowerLevel=0;
	int m_chainGunLevel=0;

	public void upgradeChainGun()
	{
		if( m_chainGunLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_chainGunLevel++;
			PlayerPrefs.SetInt( "WEAPON_CHAINGUN_UPGRADELVL" , m_chainGunLevel );
			PlayerPrefs.Save();
		}
	}
	
	public void upgradeFlameThrower()
	{
		if( m_flameThrowerLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_flameThrowerLevel++;
			PlayerPrefs.SetInt( "WEAPON_FLAMETHROWER_UPGRADELVL" , m_flameThrowerLevel  );
			PlayerPrefs.Save();
		}
	}
	
	public void upgradePlasmaGun()
	{
		if( m_plasmaGunLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_plasmaGunLevel++;
			PlayerPrefs.SetInt( "WEAPON_PLASMAGUN_UPGRADELVL" , m_plasmaGunLevel );
			PlayerPrefs.Save();
		}
	}
	
	public void upgradeBioGun()
	{
		if( m_pistolGunLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_pistolGunLevel++;
			PlayerPrefs.SetInt( "WEAPON_PISTOL_UPGRADELVL" , m_pistolGunLevel );
			PlayerPrefs.Save();
		}
	}
	
	public void upgradeElectricGun()
	{
		if( m_electricGunLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_electricGunLevel++;
			PlayerPrefs.SetInt( "WEAPON_SHIRUKEN_UPGRADELVL" ,m_electricGunLevel );
			PlayerPrefs.Save();
		}
	}

	public void upgradeRocketLauncher()
	{
		if( m_rocketLauncherLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_rocketLauncherLevel++;
			PlayerPrefs.SetInt( "WEAPON_ROCKETLAUNCHER_UPGRADELVL" , m_rocketLauncherLevel );
			PlayerPrefs.Save();
		}
	}
	
	public void upgradeGravityGun()
	{
		if( m_gravityGunLevel == C_GAME_CONSTANTS.UPGRADE_LEVEL_0)
		{
			m_gravityGunLevel++;
			PlayerPrefs.SetInt( "WEAPON_GRAVITYGUN_UPGRADELVL" , m_gravityGunLevel);
			PlayerPrefs.Save();
		}
	}
	
	public int getUpgradeLvlPlasmaGun()
	{
		return m_plasmaGunLevel;
	}
	public int getUpgradeLvlPistolGun()
	{
		return m_pistolGunLevel;
	}
	public int getUpgradeLvlFlameThrowerGun()
	{
		return m_flameThrowerLevel;
	}
	public int getUpgradeLvlElectricGun()
	{
		return m_electricGunLevel;
	}
	public int getUpgradeLvlHammer()
	{
		return -1;
		
	}
	
	public int getUpgradeLvlChainGun()
	{
		return m_chainGunLevel;
	}
	
	public int getUpgradeLvlGravityGun()
	{
		return m_gravityGunLevel;
	}
	
	public int getUpgradeLvlRocketLauncher()
	{
        return m_rocketLauncherLevel;
         
	}
	
	void getSocialStuff()
	{

	}
	public bool isTutorialOn()
	{
		if( m_tutorialSurvival == "true" )
		{
			return true;
		}
		else
			return false;
	}


	public void saveSettingsData()
	{
		Debug.Log( "saving settings" );
		PlayerPrefs.SetString( "GLOBAL_SOUNDS_ON",m_sounds );
		PlayerPrefs.SetString( "GLOBAL_MUSIC_ON",m_music );
		PlayerPrefs.Save();
	}

	public void serTutorialOver()
	{
		m_tutorialSurvival = "false";
		PlayerPrefs.SetString( "GLOBAL_TUTORIAL_SURVIVAL","false" );
		PlayerPrefs.Save();

	}


	public void setMusicTo( bool type )
	{
		if( type )
		{
			m_music = "true";
		}
		else
		{
			m_music = "false";
		}
		saveSettingsData();
	}

	public bool isSoundsOn()
	{
		if( m_sounds == "true")
		{
			return true;
		}
		else
			return false;
	}

	public bool isMusicOn()
	{
		if( m_music == "true")
		{
			return true;
		}
		else
			return false;
	}

	public void setSoundsTo( bool type )
	{
		if( type )
		{
			m_sounds = "true";
		}
		else
		{
			m_sounds = "false";
		}
		saveSettingsData();
	}


	public void setPlayerMovementTypeTo( bool type )
	{
		if( type )
		{
			m_playerAutoMovement = "true";
		}
		else
		{
			m_playerAutoMovement = "false";
		}
	}

	public bool isPlayerMovementAuto()
	{
		if( m_playerAutoMovement == "true" )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public bool isThisThingUnlocked ( string _toCheck )
	{
		if( PlayerPrefs.HasKey( _toCheck ) )
		{
			if( PlayerPrefs.GetString( _toCheck ) == "true" )
			{
				return true;
			}
			else
				return false;
		}
		else
		{
			return false;
		}
	}


	bool u_rocket_unlocked = false;
	bool u_chaingun_unlocked = false;
	
	public bool isRocketUnlocked()
	{
		return u_rocket_unlocked;
	}
	
	public bool isChaingunUnlocked()
	{
		return u_chaingun_unlocked;
	}
	
	bool u_sprint_unlocked = false;
	bool u_slowmo_unlocked = false;
	bool u_godmode_unlocked = false;
	bool u_coinmultiplier5x_unlocked = false;
	bool u_coinmultiplier10x_unlocked = false;
	bool u_coinmultiplierpermanent_unlocked = false;
	bool u_speedpermanent_unlocked = false;
	bool u_hardcoremode_unlocked = false;
	bool u_unlimitedammo_unlocked = false;
	bool u_multiplayermode_unlocked = false;
	bool u_removeads_unlocked = false;
	bool u_challengepack2_unlocked = false;
	bool u_unlockallweapons_unlocked = false;
	bool u_unlockeverything_unlocked=false;
	bool u_secretweaponandcheats_unlocked =false;
	
	public bool isMultiplayerUnlocked()
	{
		return u_multiplayermode_unlocked;
	}
	
	public bool isHardcoreModeUnlocked()
	{
		return u_hardcoremode_unlocked;
	}

	public void unlockSecretWeapon()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_SECRETWEAPONANDCHEATS , "true" );
		u_secretweaponandcheats_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockRocketLauncher()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_ROCKETLAUNCHER , "true" );
		u_rocket_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockCheats()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_SECRETWEAPONANDCHEATS , "true" );
		u_secretweaponandcheats_unlocked = true;
		PlayerPrefs.Save();
	}

	void unlockRocket()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_ROCKETLAUNCHER , "true" );
		u_rocket_unlocked = true;
		PlayerPrefs.Save();
	}

	void unlockGodMode()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_GODMODE , "true" );
		u_godmode_unlocked = true;
		PlayerPrefs.Save();
	}

	void unlockSpeedMode()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_PERMANENTSPEED , "true" );
		PlayerPrefs.Save();
	}

	void unlockSlowMoMode()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_SLOWMO , "true" );
		u_slowmo_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockUnlimitedAmmo()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_UNLIMITEDAMMO , "true" );
		u_unlimitedammo_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockMultiplayer()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_MULTIPLAYER , "true" );
		u_multiplayermode_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockHardcore()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_HARDCORE , "true" );
		u_hardcoremode_unlocked = true;
		PlayerPrefs.Save();
	}

	public void unlockChallengePack()
	{
		PlayerPrefs.SetString( C_UNLOCKS.UU_CHALLENGEPACK2 , "true" );
		u_challengepack2_unlocked = true;
		PlayerPrefs.SetString( "C2_level1Locked" , "false" );
		PlayerPrefs.Save();
	}

	public void updateTextOnStore()
	{
		if( Application.loadedLevelName == C_SCENE_NAMES.STORE )
		{
			GameObject coinTop = GameObject.FindGameObjectWithTag( "storecoincounttop" ).gameObject;
			int currCoins = (int)Unibiller.GetCurrencyBalance( "gold" );
			Debug.Log( "curr NOW:" + currCoins );
			if( coinTop )
			{
				coinTop.GetComponent<Text>().text = currCoins.ToString();
			}
		}
	}

	public void unlockEverything()
	{
		unlockRocketLauncher();
		unlockCheats();
		unlockSecretWeapon();
		removeAdsByCoin();
		changeCoinMulIncFor( 9999 );
		incAndSaveCoins( 5000000 );
		updateTextOnStore();
		changeSlowMoIncFor( 9999 );
		changeSpeedIncFor( 9999 );
		spinCardsIncDec( 999 );
		unlockLocation( C_LOCATION_SELECTOR_SURVIVAL.CITY );
		l_city = "false";
		unlockLocation( C_LOCATION_SELECTOR_SURVIVAL.NATURE );
		l_nature = "false";
		PlayerPrefs.SetString( "U_" + C_LOCATION_SELECTOR_SURVIVAL.CITY , "true" );
		PlayerPrefs.SetString( "U_" + C_LOCATION_SELECTOR_SURVIVAL.NATURE , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_PERMANENTSPEED , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_COIN_MULTIPLIERPERMANENT , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_GODMODE , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_SLOWMO , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_UNLIMITEDAMMO , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_MULTIPLAYER , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_HARDCORE , "true" );
		PlayerPrefs.SetString( C_UNLOCKS.UU_ROCKETLAUNCHER , "true" );
		PlayerPrefs.Save();
	}

	string e_god_godmode_enabled;
	string e_tips_enabled;
	string e_speed_enabled;
	string e_slowmo_enabled;
	string e_unlimitedammo_enabled;

	public void SaveGameplaySettingsData()
	{
		DataSave dataSave = Utility.getDataSave();
		GameObject go = GameObject.FindGameObjectWithTag( "gamesettingscanvas" );
		if(go)
		{
			e_tips_enabled = "false";
			e_unlimitedammo_enabled = "false";
			e_speed_enabled = "false";
			e_slowmo_enabled = "false"; 
			e_god_godmode_enabled = "false";
			
			
			
			for ( int i = 1; i < 6; i++ )
			{
				Transform t = go.GetComponent<RectTransform>().GetChild( i ).GetChild(0);
				Toggle to = t.GetComponent<Toggle>();
				if( to.isOn )
				{
					if( t.name == C_SETTINGS.TIPS )
					{
						e_tips_enabled = "true";
					}
					else if( t.name == C_SETTINGS.UNLIMITED_AMMO )
					{
						e_unlimitedammo_enabled = "true";
					}
					else if( t.name == C_SETTINGS.SPEED )
					{
						e_speed_enabled = "true";
					}
					else if( t.name == C_SETTINGS.SLOWMO )
					{
						e_slowmo_enabled = "true";
					}
					else if( t.name == C_SETTINGS.GOD_MODE )
					{
						e_god_godmode_enabled = "true";
					}
					
					
				}
			}
			PlayerPrefs.SetString( C_SETTINGS.tips , e_tips_enabled );
			PlayerPrefs.SetString( C_SETTINGS.slowmo , e_slowmo_enabled );
			PlayerPrefs.SetString( C_SETTINGS.infiniteammo , e_unlimitedammo_enabled );
			PlayerPrefs.SetString( C_SETTINGS.speed , e_speed_enabled );
			PlayerPrefs.SetString( C_SETTINGS.godmode , e_god_godmode_enabled );
			PlayerPrefs.Save();
		}
	}

	public string isGodModeOn()
	{
		return e_god_godmode_enabled;
	}

	public void setGodModeTo( bool val )
	{
		if( val == true )
		{
			e_god_godmode_enabled = "true";
		}
		else
		{
			e_god_godmode_enabled = "false";
		}
	}
	public string isUnlimitedAmmoOn()
	{
		if(u_unlimitedammo_unlocked && e_unlimitedammo_enabled == "true" )
		{
			return "true";
		}
		else
		{
			return "false";
		}
	}
	
	public string isTipsOn()
	{
		return e_tips_enabled;
	}
	
	public bool isSlowMoOn()
	{
		if( slowMoOnFor > 0 )
		{
			if(e_slowmo_enabled == "true" )
			{
				return true;
			}
			else
				return false;
		}
		else
			return false;
	}
	
	public bool isSpeedOn()
	{
		if( speedOnFor > 0 )
		{
			if(e_speed_enabled == "true" )
			{
				return true;
			}
			else
				return false;
		}
		else
			return false;
	}
	
	public bool isGodModeUnlocked()
	{
		return u_godmode_unlocked;
	}
	
	public bool isSprintModeUnlocked()
	{
		return u_sprint_unlocked;
	}
	
	public bool isSlowMoUnlocked()
	{
		return u_slowmo_unlocked;
	}
	
	public bool isChallengePackUnlocked()
	{
		return u_challengepack2_unlocked;
	}
	
    public bool isPermanentCoinMUnlocked()
    {
        return u_coinmultiplierpermanent_unlocked;
    }

    public bool isCoin5xUnlocked()
    {
        return u_coinmultiplier5x_unlocked;
    }

    public bool isCoin10xUnlocked()
    {
        return u_coinmultiplier10x_unlocked;
    }

	public bool isAdsRemoved()
	{
		return u_removeads_unlocked;
	}
	
	public bool isSecretweaponUnlocked()
	{
		return u_secretweaponandcheats_unlocked;
	}
	
	public bool isUnlimitedAmmoUnlocked()
	{
		return u_unlimitedammo_unlocked;
	}
	
	public bool isEverythingUnlocked()
	{
		return u_unlockeverything_unlocked;
	}
	
	public bool isAllWeaponsUnlocked()
	{
		return u_unlockallweapons_unlocked;
	}

    public void setUnlockstatusToTrue( string str )
    {
        PlayerPrefs.SetString( str , "true" );

        if ( str == C_UNLOCKS.UU_GODMODE )
        {
            u_godmode_unlocked = true;
        }
        else if ( str == C_UNLOCKS.UU_CHALLENGEPACK2 )
        {
            u_challengepack2_unlocked = true;
        }
		else if ( str ==  C_UNLOCKS.UU_COIN_MULTIPLIER10X )
		{
			u_coinmultiplier10x_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_COIN_MULTIPLIER5X )
		{
			u_coinmultiplier5x_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_COIN_MULTIPLIERPERMANENT )
		{
			u_coinmultiplierpermanent_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_HARDCORE )
		{
			u_hardcoremode_unlocked = true;
			unlockHardcore();
		}
		else if ( str == C_UNLOCKS.UU_MULTIPLAYER )
		{
			u_multiplayermode_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_PERMANENTSPEED )
		{
			u_speedpermanent_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_REMOVEADS )
		{
			u_removeads_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_ROCKETLAUNCHER )
		{
			u_rocket_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_SECRETWEAPONANDCHEATS )
		{
			u_secretweaponandcheats_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_SLOWMO )
		{
			u_slowmo_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_SPRINT )
		{
			u_sprint_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_UNLIMITEDAMMO )
		{
			u_unlimitedammo_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_UNLOCKALLWEAPONANDADS )
		{
			u_unlockallweapons_unlocked = true;
		}
		else if ( str == C_UNLOCKS.UU_UNLOCKEVERYTHING )
		{
			u_unlockeverything_unlocked = true;
		}

		else if( str == C_UNLOCKS.UU_CITY )
		{
			unlockLocation( C_LOCATION_SELECTOR_SURVIVAL.CITY );
			l_city = "false";
		}
		else if( str == C_UNLOCKS.UU_MOUNTAINS )
		{
			unlockLocation( C_LOCATION_SELECTOR_SURVIVAL.NATURE );
			l_nature = "false";
		}
		PlayerPrefs.Save();
	}

	string l_city;
	string l_nature;
	string l_new;
	string l_forest;

	public string isLocationLocked( string loc )
	{
		if( loc == C_LOCATION_SELECTOR_SURVIVAL.CITY )
		{
			return l_city;
		}
		if( loc == C_LOCATION_SELECTOR_SURVIVAL.FOREST )
		{
			return l_forest;
		}
		if( loc == C_LOCATION_SELECTOR_SURVIVAL.NATURE )
		{
			return l_nature;
		}
		if( loc == C_LOCATION_SELECTOR_SURVIVAL.COMINGSOOM )
		{
			return l_new;
		}
		return "true";
	}
	
	float m_aspectRatio;
	
	int m_activeLevelNo;
	int currentHighScore;
	
	int m_highScore;

	bool showAdsClicked=false;

	public void setShowAdsClickedTo( bool val )
	{
		showAdsClicked = val;
	}

	public bool getShowAdsClicked()
	{
		return showAdsClicked;
	}

	string lastWeaponSwitchWas=string.Empty;
	public void setLastWeaponSwitchWas( string val )
	{
		lastWeaponSwitchWas = val;
	}

	public string hetLastWeaponSwitchType()
	{
		return lastWeaponSwitchWas;
	}

	int currentHighScore_HARDCORE;

	int m_highScore_HARDCORE;
		
	int m_coins;
	int m_diamonds;
	string m_gameMode;
	int m_challengeCompleted;
	int m_globalEnemyEscaped;
	public static bool settingsShowingMainMenu;
	float m_idealScreenRatio;
	float m_currentScreenRatio;

	public void incAndSaveCoinsFB( int coins )
	{
		showImportantMessages( "Great! You got 5000 coins.");
        incAndSaveCoins(coins);
	}
	
	public void rateCoinsGiven()
	{
		PlayerPrefs.SetString( "ratecoinsgiven", "true" );
		PlayerPrefs.Save();
	}

	
	double m_coinsSpent = 0;

	public void incAndSaveCoins( int coins )
	{
		Debug.Log( "adding coins: " + coins );
		m_coins += coins;
		Debug.Log( "balance:" + Unibiller.GetCurrencyBalance( "gold" ));
		Unibiller.CreditBalance ( "gold", coins );
		if( m_waitingForCoins )
		{
			int sum = ( getNoOfSaveMeUsed_LOCAL() + 1 ) * C_SAVEME.SAVE_ME_MULTIPLIER;
			if( m_coins >= sum )
			{
				m_coins -= sum;
				Unibiller.DebitBalance ( "gold", sum );
				m_waitingForCoins = false;
			}
		}
		PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT , m_coins );
		PlayerPrefs.Save();
		
	}

	public void incNoOfCoinsCollected( int count )
	{
		a_coins_collected += count;
		if( m_coins + a_coins_collected == C_ACHIEVEMENTS.V_A_COLLECT_REQD_COINS5000 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_collect_5000coins ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_collect_5000coins);
				Utility.getGame().A_collect_5000coins_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_collect_5000coins );
			}
		}
		else if( a_coins_collected == C_ACHIEVEMENTS.V_A_COLLECT_REQD_COINS1000 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_collect_local_1000coins ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_collect_local_1000coins);
				Utility.getGame().A_collect_local_1000coins_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_collect_local_1000coins );
			}
		}
		else if( m_coins + a_coins_collected == C_ACHIEVEMENTS.V_A_COLLECT_REQD_COINS10000 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_collect_10000coins ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_collect_10000coins);
				Utility.getGame().A_collect_10000coins_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_collect_10000coins );
			}
		}
	}
	
	int a_no_of_cha_comp = 0;
	int a_no_of_cha_comp2 = 0;

	public int getNoOfChaCompleted()
	{
		if(m_challengeSet == 1)
			return a_no_of_cha_comp;
		else
			return a_no_of_cha_comp2;
	}
	
	
	int a_no_of_enemy_killed_plasma;
	
	int a_no_of_enemy_killed_chaingun;

	public int getPlasmaKills()
	{
		return a_no_of_enemy_killed_plasma;
	}

	public int getChaingunKills()
	{
		return a_no_of_enemy_killed_chaingun;
	}

	public int getRocketKills()
	{
		return a_no_of_enemy_killed_rocket;
	}

	public int getPistolKills()
	{
		return a_no_of_enemy_killed_pistol;
	}

	public int getGravitygunKills()
	{
		return a_no_of_enemy_killed_gravity;
	}
	
	int a_no_of_enemy_killed_rocket;
	int a_no_of_enemy_killed_pistol;
	int a_no_of_enemy_killed_gravity;
	
	public void incNoOfEnemyKilledWithGravity( int count )
	{
		a_no_of_enemy_killed_gravity += count;
		if(a_no_of_enemy_killed_gravity == C_ACHIEVEMENTS.V_A_GRAVITYGUN_KILLS_1)
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_kill100_gravitygun ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_gravitygun);
				Utility.getGame().A_kill100_gravitygun_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill100_gravitygun );
			}
		}
	}

	public void incNoOfEnemyKilledWithPlasma( int count )
	{
		a_no_of_enemy_killed_plasma += count;
		if( a_no_of_enemy_killed_plasma == C_ACHIEVEMENTS.V_A_PLASMAGUN_KILLS_1 && isAchievementDone( C_ACHIEVEMENTS.A_kill100_plasma )=="false" )
		{
			NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_plasma);
			Utility.getGame().A_kill100_plasma_remove();
			setAchievementDone( C_ACHIEVEMENTS.A_kill100_plasma );
		}
		
	}

	
	public void incNoOfEnemyKilledWithRocket( int count )
	{
		a_no_of_enemy_killed_rocket += count;
		if( a_no_of_enemy_killed_rocket == C_ACHIEVEMENTS.V_A_ROCKET_KILLS_1 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_kill100_rocket ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_rocket);
				Utility.getGame().A_kill100_rocket_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill100_rocket );
			}
		}
	}
	
	public void incNoOfEnemyKilledWithChaingun( int count )
	{
		a_no_of_enemy_killed_chaingun += count;
		if(a_no_of_enemy_killed_chaingun == C_ACHIEVEMENTS.V_A_CHAINGUN_KILLS_1 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_kill100_chaingun ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_chaingun);
				Utility.getGame().A_kill100_chaingun_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill100_chaingun );
			}
		}
	}

	public void incNoOfEnemyKilledWithPistol( int count )
	{
		a_no_of_enemy_killed_pistol += count;
		if(a_no_of_enemy_killed_pistol == C_ACHIEVEMENTS.V_A_PISTOL_KILLS_1 )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_kill100_pistol ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill100_pistol);
				Utility.getGame().A_kill100_pistol_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_kill100_pistol );
			}
		}
	}
	
	
	int a_no_of_times_bullets_blocked;
	
	public void incNoOfTimesBulletBlocked( int count )
	{
		a_no_of_times_bullets_blocked += count;
		if(a_no_of_times_bullets_blocked == C_ACHIEVEMENTS.V_A_BLOCK_REQD_BULLETS )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_block_ebullets100 ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_block_ebullets100);
				Utility.getGame().A_block_ebullets100_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_block_ebullets100 );
			}
		}
	}
	
	int a_no_of_weapons_active = 0;
	
	bool TUT_MODE_ON=false;
	
	public bool isTutModeOn( )
	{
		return TUT_MODE_ON;
	}
	
	public void setTutModeTo( bool _val)
	{
		TUT_MODE_ON = _val;
	}
	
	public void incOrDecNoOfWeaponsActive( bool inc )
	{
		if( inc == true )
		{
			a_no_of_weapons_active++;
		}
		else
		{
			a_no_of_weapons_active--;
		}
		
		if(a_no_of_weapons_active == C_ACHIEVEMENTS.V_A_NO_OF_ACTIVE_WEAPONS )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_equip_all_weapons ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_equip_all_weapons);
				Utility.getGame().A_equip_all_weapons_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_equip_all_weapons );
			}
		}
	}
	
	
	int a_touched_by_monster=0;
	
	public void incNoOfTimesTouched()
	{
		a_touched_by_monster++;
		if(a_touched_by_monster == C_ACHIEVEMENTS.V_A_TOUCH_REQD_MONSTER )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_touch_monster_10 ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_touch_monster_10);
				Utility.getGame().A_touch_monster_10_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_touch_monster_10 );
			}
		}
	}
	
	
	public int getNoOfSaveMeUsed()
	{
		return m_saveMeUsed;
	}

	public void incDecSaveMeCount( int val)
	{
		if( val == -1 )
		{
			if( m_saveMeUsed  > 2 )
				m_saveMeUsed_LOCAL++;
			m_saveMeUsed++;

		}
	}

	public void resetSaveMeUsed_LOCAL()
	{
		m_saveMeUsed_LOCAL = 0;
	}
	
	public int getNoOfSaveMeUsed_LOCAL()
	{
		return m_saveMeUsed_LOCAL;
	}

	int a_waves_survived;
	int a_waves_survived_wo_hit;
	
	public void resetNoOfWavesSurvived()
	{
		a_waves_survived = 0;
	}
	
	public void resetNoOfWavesSurvivedNoHit()
	{
		a_waves_survived_wo_hit = 0;
	}
	
	int a_monster_killed_in_1min=0;
	
	public void setEnemiesKilledInLastMin( int count )
	{
		if( count > a_monster_killed_in_1min )
		{
			a_monster_killed_in_1min = count;
			if( a_monster_killed_in_1min == C_ACHIEVEMENTS.V_A_KILLED_IN_1_MIN)
			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_kill_30_1min ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_kill_30_1min);
					Utility.getGame().A_kill_30_1min_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_kill_30_1min );
				}
			}
		}
	}
	
	public int getMonstersKilledInLastMin()
	{
		return a_monster_killed_in_1min;
	}
	
	bool m_switchedFromPistol;
	
	public void switchedFromPistol()
	{
		m_switchedFromPistol = true;
	}
	
	public bool didHeSwitchedFromPistol()
	{
		return m_switchedFromPistol;
	}
	
	public void incNoOfChalAndSave()
	{
		if(m_challengeSet == 1 )
        {
			a_no_of_cha_comp ++;
			PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT , a_no_of_cha_comp  );
        }
		else{
			a_no_of_cha_comp2 ++;
			PlayerPrefs.SetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT2 , a_no_of_cha_comp2  );
		}
		PlayerPrefs.Save();
	}

	int a_no_of_cha_comp_3stars = 0;
	public int getNoOfChal3Stars()
	{
		return a_no_of_cha_comp_3stars;
	}


	public void setChaSetCompleted( int set )
	{
		if(set ==1)
		{
			cha_set1_completed = true;
		}
		PlayerPrefs.SetString( "chset" + set.ToString(), "true" );
		PlayerPrefs.Save();
	}

	public bool isThisChaSetCompleted( int set)
	{
		if(set ==1)
			return cha_set1_completed;
		return false;
	}

	public bool challengeSet1CompMsgShown=false;
	public void setchallengeSet1CompMsgShown( bool val )
	{
		setChaSetCompleted(1);
		challengeSet1CompMsgShown = val;
	}

	public bool getchallengeSet1CompMsgShown()
	{
		return challengeSet1CompMsgShown;
	}

	public void incNoOfChal3Stars()
	{
		if(m_challengeSet == 1 )
		{
			a_no_of_cha_comp_3stars++;
			if( a_no_of_cha_comp_3stars == C_ACHIEVEMENTS.V_A_COMPLETE_CHALLANGES_3STARS_L1 )
			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_complete_10cha_3stars ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_complete_10cha_3stars);
					Utility.getGame().A_complete_10cha_3stars_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_complete_10cha_3stars );
				}
			}
			else if( a_no_of_cha_comp_3stars == C_ACHIEVEMENTS.V_A_COMPLETE_CHALLANGES_3STARS_L2 )
			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_complete_all_cha_3stars ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_complete_all_cha_3stars);
					Utility.getGame().A_complete_all_cha_3stars_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_complete_all_cha_3stars );
				}
			}
		}
		
	}

	string storeItemPicked_NAME= string.Empty;
	public string getItemNamePickedFromStore()
	{
		if(storeItemPicked_NAME != string.Empty)
			return storeItemPicked_NAME;
		else
			return string.Empty;
	}
	
	int storeItemPicked_PRICE = -1;
	public int getItemPricePickedFromStore()
	{
		if( storeItemPicked_PRICE > 0 )
			return storeItemPicked_PRICE;
		else
			return 0;
	}
	
	bool storeItemPicked_COIN = false;
	
	public bool getItemTypePickedFromStore_COIN()
	{
		if( storeItemPicked_COIN )
			return true;
		else
			return false;
		
	}

    GameObject store_confirmation_box;
    public void alreadyPurchasedDialog()
    {
		Debug.LogError ( alreadyPurchasedTR );
        if ( alreadyPurchasedTR == null )
        {
			alreadyPurchasedTR = PoolManager.Pools[ "pooleffects" ].Spawn("alreadypurchased" );
            vp_Timer.In( 1.5f, new vp_Timer.ArgCallback( hideDialogBox ) , alreadyPurchasedTR  );
        }
    }

    public void makeStoreInteractable()
    {
        if (Application.loadedLevelName == C_SCENE_NAMES.STORE)
        {

            CanvasGroup canvasG = GameObject.FindGameObjectWithTag("storeitemlist").GetComponent<CanvasGroup>();
            if (canvasG)
            {
                canvasG.interactable = true;
                canvasG.blocksRaycasts = true;
            }
        }
        else
        {
            CanvasGroup canvasG = GameObject.FindGameObjectWithTag("ingamestoreitemlist").GetComponent<CanvasGroup>();
            if (canvasG)
            {
                canvasG.interactable = true;
                canvasG.blocksRaycasts = true;
            }
        }
    }

    void showAlreadyPurchasedBox()
    {

    }

    public void resetCurentScore()
    {
        currentHighScore = 0;
        currentHighScore_HARDCORE = 0;
    }

    bool highScoreMsgShown = false;

    public void setHighScoreMessageShown( bool val )
    {
        highScoreMsgShown = val;
    }

	string facebookAuthCode= string.Empty;
	string facebookUserId = string.Empty;

	int handTutStepsDone;
	bool guestCreated;
	bool swipetutshown;
	bool touchtutshown;

	public void setHandTutStepsDone( int val )
	{
		handTutStepsDone = val;
	}

	public void incHandTutStepsDone( int val )
	{
		if( handTutStepsDone < 5 )
		{
			handTutStepsDone += val;
		}
	}

	public int getHandTut()
	{
		return handTutStepsDone;
	}

	public bool isTouchTutShown()
	{
		return touchtutshown;
	}

	public bool isSwipeTutShown()
	{
		return swipetutshown;
	}

	void Awake()
	{
		tryingToShare = false;
		m_timesAdsClicked = 0;
		showAdsClicked = false;
		tryingToSaveMeShare = false;
		handTutStepsDone = 0;
		m_waitingForCoins = false;
		m_activeMiniGame = string.Empty;
		m_directWaitingForCoins = false;
		m_playerUserName = string.Empty;
		m_OnResumeNoPauseFlag = false;
		adShown = false;
		lastWeaponSwitchWas = string.Empty;
		m_saveMeUsed_LOCAL=0;
		m_weaponCycleOn = true;
		m_challengeSet = 0;
		m_spinActive = true;
		_pauseDisabled = false;
		challengeSet1CompMsgShown=false;
		_hardcoremultiplier=0;
		notEnoughCoinsTR = null;
		m_sheepsKilled=0;
		swipeOn=true;
		highScoreMsgShown=false;
		survivalModeLocation  = string.Empty;
		storeItemPicked_NAME= string.Empty;
		storeItemPicked_PRICE = -1;
		_modesPageOn=false;
		storeItemPicked_COIN = false;
		noFenceDestroyed = true;

		m_currentScreenRatio = ((float)Screen.width / (float)Screen.height );
		m_idealScreenRatio = 1.667f;
		
		a_no_of_local_kills = 0;
		
		m_switchedFromPistol = false;
		impMsg=null;
		m_spinCards = 0;
        currentHighScore = 0;
		scorePassedArray = new bool[10];
		for( int i = 0; i < scorePassedArray.Length; i++ )
		{
			scorePassedArray[i] = false;
		}
		if ( PlayerPrefs.HasKey( "C_level1Locked" ) == false )		
		{
			PlayerPrefs.SetFloat( "TOTAL_TIME_SPENT", 0);
			PlayerPrefs.SetInt( "TOTAL_COINS_SPENT", 0 );
			PlayerPrefs.SetInt( "TOTAL_SPINCARDS_USED", 0 );
			PlayerPrefs.SetInt( "TOTAL_SPINCARDS", 0 );
			PlayerPrefs.SetString( "SWIPEON" , "true" );
			PlayerPrefs.SetString( "swipetutshown" , "false" );
			PlayerPrefs.SetString( "touchtutshown" , "false" );
			
			int temp = C_LEVEL_SELECTOR.NO_OF_COLUMNS * C_LEVEL_SELECTOR.NO_OF_ROWS * C_LEVEL_SELECTOR.NO_OF_PAGES;
			
			for(int i = 1; i <= temp; i++ )
			{
				PlayerPrefs.SetString( "C_level" + i + "Locked", "true" );
			}
			
			for(int i = 1; i <= temp; i++ )
			{
				PlayerPrefs.SetString( "C2_level" + i + "Locked", "true" );
			}
			
			//Unlock first level
			PlayerPrefs.SetString( "C_level1Locked", "false" );
			
			loadData();
			
			saveResolutionAndAspectRatio();


            if (Unibiller.Initialised)
            {
                StorePurchase.Instance.restorePurchases();
            }
			
		}
		
		DontDestroyOnLoad( this );
		
		//unlocker
		u_rocket_unlocked = false;
		u_chaingun_unlocked = false;
		cha_set1_completed=false;
		u_sprint_unlocked = false;
		u_slowmo_unlocked = false;
		u_godmode_unlocked = false;
		u_coinmultiplier5x_unlocked = false;
		u_coinmultiplier10x_unlocked = false;
		u_coinmultiplierpermanent_unlocked = false;
		u_speedpermanent_unlocked = false;
		u_hardcoremode_unlocked = false;
		u_unlimitedammo_unlocked = false;
		u_multiplayermode_unlocked = false;
		u_removeads_unlocked = false;
		u_challengepack2_unlocked = false;
		u_unlockallweapons_unlocked = false;
		u_unlockeverything_unlocked=false;
		u_secretweaponandcheats_unlocked =false;
		
		
		m_sounds = PlayerPrefs.GetString ( "GLOBAL_SOUNDS_ON" );
		m_music = PlayerPrefs.GetString ( "GLOBAL_MUSIC_ON" );
		
		if( PlayerPrefs.GetString( "swipetutshown" ) == "true" )
		{
			swipetutshown = true;
		}
		else
		{
			swipetutshown = false;
		}
		
		
		if( PlayerPrefs.GetString( "touchtutshown" ) == "true" )
		{
			touchtutshown = true;
		}
		else
		{
			touchtutshown = false;
		}
		
		
		_luckyNumber = PlayerPrefs.GetInt( "luckynumber" );
		TOTAL_TIMES_PLAYED = PlayerPrefs.GetInt( "TOTAL_TIMES_PLAYED" );
		TOTAL_TIMES_PLAYED ++;		
		PlayerPrefs.SetInt( "TOTAL_TIMES_PLAYED", TOTAL_TIMES_PLAYED );
		PlayerPrefs.Save();
		if( !PlayerPrefs.HasKey( "USERNAME" ) )
		{
			PlayerPrefs.SetString( "USERNAME" , C_SOCIAL.DEFAULT_USERNAME );
		}
		
		if( !PlayerPrefs.HasKey( "MINIGAME_CARDS_SCORE" ) )
		{
			PlayerPrefs.SetInt( "MINIGAME_CARDS_SCORE" , 0 );
			PlayerPrefs.SetInt( "MINIGAME_TAPTAP_SCORE" , 0 );
		}
		
		if( PlayerPrefs.GetString( "USERNAME" ) == C_SOCIAL.DEFAULT_USERNAME )
		{
			//generate a random name
			const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
			System.Random random = new System.Random();
			string str = new string(Enumerable.Repeat(chars, 8)
			                        .Select(s => s[random.Next(s.Length)]).ToArray());
			
			string userName = "Guest-" + str;
			PlayerPrefs.SetString( "USERNAME" , userName );
			PlayerPrefs.Save();
			m_playerUserName = userName;
            PlayerPrefs.Save();
		}
        if (PlayerPrefs.GetString("chset1") == "true")
        {
            cha_set1_completed = true;
        }
        if ( u_challengepack2_unlocked )
        {
            PlayerPrefs.SetString("C2_level1Locked" , "false" );
        }
		facebookAuthCode = PlayerPrefs.GetString( "D_FACEBOOK_AUTH_CODE" );
		facebookUserId = PlayerPrefs.GetString( "D_FACEBOOK_USER_ID" );
		
		_totalTimeInGame = PlayerPrefs.GetFloat( "TOTAL_TIME_SPENT");
		m_coinsSpent = PlayerPrefs.GetInt( "TOTAL_COINS_SPENT");
		m_spinCardsUsed = PlayerPrefs.GetInt( "TOTAL_SPINCARDS_USED");
		m_prizeWonInSpin = PlayerPrefs.GetInt( "TOTAL_SPINCARDS_PRIZES");
		m_spinCards = PlayerPrefs.GetInt( "TOTAL_SPINCARDS");
		
		
		
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_CHALLENGEPACK2 ) == "true" )
		{
			u_challengepack2_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_COIN_MULTIPLIER10X ) == "true" )
		{
			u_coinmultiplier10x_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_COIN_MULTIPLIER5X ) == "true" )
		{
			u_coinmultiplier5x_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_COIN_MULTIPLIERPERMANENT ) == "true" )
		{
			u_coinmultiplierpermanent_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_GODMODE ) == "true" )
		{
			u_godmode_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_HARDCORE ) == "true" )
		{
			u_hardcoremode_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_MULTIPLAYER ) == "true" )
		{
			u_multiplayermode_unlocked = true;
		}

		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_PERMANENTSPEED ) == "true" )
		{
			u_speedpermanent_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_REMOVEADS ) == "true" )
		{
			u_removeads_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_ROCKETLAUNCHER ) == "true" )
		{
			u_rocket_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_SECRETWEAPONANDCHEATS ) == "true" )
		{
			u_secretweaponandcheats_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_SLOWMO ) == "true" )
		{
			u_slowmo_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_SPRINT ) == "true" )
		{
			u_sprint_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_UNLIMITEDAMMO ) == "true" )
		{
			u_unlimitedammo_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_UNLOCKALLWEAPONANDADS ) == "true" )
		{
			u_unlockallweapons_unlocked = true;
		}
		
		if(PlayerPrefs.GetString( C_UNLOCKS.UU_UNLOCKEVERYTHING ) == "true" )
		{
			u_unlockeverything_unlocked = true;
		}
		
		if( PlayerPrefs.GetString( "SWIPEON" ) != "true" )
		{
			swipeOn = false;
		}
		
		m_playerUserName = PlayerPrefs.GetString("USERNAME");
        m_partyBestScore = PlayerPrefs.GetInt("GLOBAL_PLAYER1_BEST_SCORE");
		m_saveMeUsed = PlayerPrefs.GetInt("TOTAL_SAVEME_USED");
		
		minigame_cardsScore = PlayerPrefs.GetInt( "MINIGAME_CARDS_SCORE" );
		minigame_tapTheMonsterScore = PlayerPrefs.GetInt( "MINIGAME_TAPTAP_SCORE" );
		
		ss_weaponPicked = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_WEAPON_PICKED  );
		a_no_of_weaponbox_generated = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOTAL_WEAPONBOX_GENERATED );
		a_no_of_ach_done = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOTAL_ACHIEVEMENTS_DONE  );
		a_pistolusefor_5waves = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_PISTOL_WAVES  );
		a_touched_by_monster = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOCUHED_COUNT );
		a_no_of_forleg_killed = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_FOUR_LEG_KILLED );
		a_no_of_halfhuman_killed = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_HH_KILLS  );
		a_no_ofdino_killed = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_DINO_KILLS  );
		a_no_of_skeletons_killed = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_SKELETON_KILLS );
		a_no_of_enemy_killed_plasma = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_PLASMA_KILLS );
		a_no_of_enemy_killed_gravity = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_GG_KILLS );
		a_monster_killed_in_1min = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_ONE_MIN_KILLS );
		a_no_of_weapons_active = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_MAX_WEAPONS_ACTIVE );
		a_enemieskilled_wo_destroyingfence = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_KILLS_WO_DES_FENCE );
		a_enemieskilled_wo_local_destroyingfence = 0;
		a_movement_lanes_player = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_LANE_SWITCH_COUNT );
		a_waves_survived=PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_WAVES_SUR_COUNT );
		a_no_of_cha_comp_3stars = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_CHAL_3STAR_COUNT );
		
		a_coins_collected = 0;
		_adClickedCount = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_AD_CLICKED );
		a_no_of_cha_comp = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT );
		a_no_of_cha_comp2 = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_CHAL_COUNT2 );
		m_coins = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT );
		a_no_of_crates_hit = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOTAL_CRATE_HIT );
		a_waves_survived_wo_hit = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_WAVES_SUR_NOHIT_COUNT);
		a_no_of_enemy_killed_pistol = PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_PISTOL_KILLS);
		a_no_of_enemy_killed_rocket = PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_ROCKET_KILLS);
		a_no_of_enemy_killed_chaingun = PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_CHAINGUN_KILLS);
		a_no_times_ammo_over = PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_NO_OF_TIMES_AMMO_OVER);
		a_die_in_sec = PlayerPrefs.GetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC );
		a_die_in_sec_max = PlayerPrefs.GetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MAX );
		a_die_in_sec_avg = PlayerPrefs.GetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_AVG );
		a_die_in_sec_min = PlayerPrefs.GetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MIN );
		a_no_of_kills = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_TOTAL_KILLS  );
		a_healhPacksUsed = PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_HEALTHPACKUSED );
		a_no_of_times_bullets_blocked = PlayerPrefs.GetInt(C_ACHIEVEMENTS.PP_BULLET_BLOCK_COUNT );
		_adClickedCount= PlayerPrefs.GetInt( C_ACHIEVEMENTS.PP_AD_CLICKED  );
		
		m_tutorialSurvival = PlayerPrefs.GetString( "GLOBAL_TUTORIAL_SURVIVAL"  );
		m_highScore = PlayerPrefs.GetInt( "GLOBAL_HIGH_SCORE" );
		m_highScore_HARDCORE = PlayerPrefs.GetInt( "GLOBAL_HIGH_SCORE_HARDCORE" );
		
		l_city = PlayerPrefs.GetString( C_LOCATION_SELECTOR_SURVIVAL.CITY );
		l_forest = PlayerPrefs.GetString( C_LOCATION_SELECTOR_SURVIVAL.FOREST );
		l_nature = PlayerPrefs.GetString( C_LOCATION_SELECTOR_SURVIVAL.NATURE );
		l_new = PlayerPrefs.GetString( C_LOCATION_SELECTOR_SURVIVAL.COMINGSOOM );
		
		e_slowmo_enabled = PlayerPrefs.GetString( C_SETTINGS.slowmo );
		e_speed_enabled = PlayerPrefs.GetString( C_SETTINGS.speed );
		e_tips_enabled = PlayerPrefs.GetString( C_SETTINGS.tips );
		e_god_godmode_enabled = PlayerPrefs.GetString( C_SETTINGS.godmode );
		e_unlimitedammo_enabled = PlayerPrefs.GetString( C_SETTINGS.infiniteammo );

		coinMultiplierOnFor = PlayerPrefs.GetInt( C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR );
		speedOnFor = PlayerPrefs.GetInt( C_UNLOCKS.C_COIN_SPEED_ON_FOR );
		slowMoOnFor= PlayerPrefs.GetInt( C_UNLOCKS.C_COIN_SLOWMO_ON_FOR );

		currentStreakCount=0;
		maxStreakCount = PlayerPrefs.GetInt( "GLOBAL_STREAK_COUNT" );

		currentWavesSurvived=0;
		getSocialStuff();
		InvokeRepeating ("adCheck", 300.0f, 300.0f);
	}

	int minigame_cardsScore;
	int minigame_tapTheMonsterScore;

	public void setMiniGameScore( string miniGame, int score )
	{
		if(miniGame == "taptapmonster" )
		{
			minigame_tapTheMonsterScore = score;
			PlayerPrefs.SetInt( "MINIGAME_TAPTAP_SCORE" , score );
		}
		else if ( miniGame == "cards" )
		{
			minigame_cardsScore = score;
			PlayerPrefs.SetInt( "MINIGAME_CARDS_SCORE" , score );
		}
		PlayerPrefs.Save();
	}

	public int getMiniGameScore( string miniGame )
	{
		if(miniGame == "taptapmonster")
		{
			return minigame_tapTheMonsterScore;
		}
		else if ( miniGame == "cards" )
		{
			return minigame_cardsScore;
		}

		return 0;
	}
	
	bool tryingToShare = false;
	bool tryingToSaveMeShare;
	
	public void setTryingToUseSaveMeShare( bool val )
	{
		tryingToSaveMeShare = val;
	}
	
	public void setTryingToShare( bool val )
	{
		tryingToShare = val;
	}

	public void setActiveMiniGame( string _name )
	{
		m_activeMiniGame = _name;
	}

	public string getActiveMiniGame()
	{
		return m_activeMiniGame;
	}


	
	public bool isPlayerTryingToShare()
	{
		return tryingToShare;
	}

	public bool isPlayerTryingToSaveMeShare()
	{
		return tryingToSaveMeShare;
	}
	
	int m_prizeWonInSpin;
	public void prizeWonInSpin()
	{
		m_prizeWonInSpin++;
	}

	public void incSpinsAndSave( int _count  )
	{
		m_spinCards += _count;
		PlayerPrefs.SetInt( "TOTAL_SPINCARDS" , m_spinCards );
		PlayerPrefs.Save();
	}

	public int getPrizesWonInSpinCards()
	{
		return m_prizeWonInSpin;
	}

	int m_spinCards = 0;
	public int spinCardsIncDec( int val )
	{
		m_spinCards += val;
		if(m_spinCards < 0 )
		{
			m_spinCards = 0;
		}
		if( val < 0 )
		{
			m_spinCardsUsed++;
		}
		return m_spinCards;
	}


    public void showSaveMeDialog()
    {
        PoolManager.Pools["pooleffects"].Spawn( "saveme" , Vector3.zero , Quaternion.identity);
    }

	
	public int getSpinCardsCount()
	{
		return m_spinCards;
	}
	
	int slowMoOnFor=0;
	/*
	 * Change Increment The Ability To Slow Mo For Given Amount
	 */
	
	public int changeSlowMoIncFor( int delta )
	{
		if( slowMoOnFor >=0 )
		{
			slowMoOnFor += delta;
			PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_SLOWMO_ON_FOR , slowMoOnFor );
			PlayerPrefs.SetString( C_UNLOCKS.UU_SLOWMO , "true" );
			if( slowMoOnFor == 0 )
			{
				PlayerPrefs.SetString( C_UNLOCKS.UU_SLOWMO , "false" );
			}
			PlayerPrefs.Save();
			return slowMoOnFor;
		}
		return 0;
	}
	
	int speedOnFor=0;
	/*
	 * Change Increment The Ability To Move Fast For Given Amount
	 */
	
	public int changeSpeedIncFor( int delta )
	{
		if( speedOnFor >=0 )
		{
			speedOnFor += delta;
			PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_SPEED_ON_FOR , speedOnFor );
			PlayerPrefs.SetString( C_UNLOCKS.UU_SPRINT , "true" );
			if( speedOnFor <=0 )
			{
				PlayerPrefs.SetString( C_UNLOCKS.UU_SPRINT , "false" );
			}
			PlayerPrefs.Save();
			return speedOnFor;
		}
		return 0;
	}

	
	int coinMultiplierOnFor=0;
	
	public int changeCoinMulIncFor( int delta )
	{
		Debug.Log( "chaing coin multi by " + delta );
		if( coinMultiplierOnFor >=0 )
		{
			coinMultiplierOnFor += delta;
			PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR , coinMultiplierOnFor );
			if( coinMultiplierOnFor == 0 )
			{
				PlayerPrefs.SetString( C_UNLOCKS.UU_COIN_MULTIPLIER5X , "false" );
				PlayerPrefs.SetString( C_UNLOCKS.UU_COIN_MULTIPLIER10X , "false" );
			}
			PlayerPrefs.Save();
			return coinMultiplierOnFor;
		}
		return 0;
	}

    public int noOfCoinMulLeft()
    {
        return coinMultiplierOnFor;
    }

	public int noOfSlowmoLeft(){ return slowMoOnFor; }
	public int noOfSpeedLeft(){ return speedOnFor; }
	

	public bool isCoinMultiplierOn()
	{
		if( coinMultiplierOnFor > 0)
			return true;
		else
			return false;
	}

	

	public void setPlayer1BestScore_Party( int _score )
	{
		m_partyBestScore = _score;
	}

	public void savePlayer1BestScore_Party( int _score )
	{
		m_partyBestScore = _score;
		
		PlayerPrefs.SetInt( "GLOBAL_PLAYER1_BEST_SCORE" , _score );
		PlayerPrefs.Save();
	}

	public void resetScores()
	{
		m_partyBestScore = PlayerPrefs.GetInt("GLOBAL_PLAYER1_BEST_SCORE");
		
		m_highScore_HARDCORE = PlayerPrefs.GetInt( "GLOBAL_HIGH_SCORE_HARDCORE" );
		m_highScore = PlayerPrefs.GetInt( "GLOBAL_HIGH_SCORE" );
		
	}
	
	public int getPlayer1BestScore_Party()
	{
		return m_partyBestScore;
	}
	
	static string levelToLoad = string.Empty;
	public void setLevelToLoad(string level)
	{
		levelToLoad = level;
	}
	
	public int incrementChallengeLevel()
	{
		if( m_activeLevelNo < C_GAME_CONSTANTS.LASTLEVEL_CHALLENGE )
		{
			m_activeLevelNo++;
			return m_activeLevelNo;
		}
		else {
			return -1;
		}
	}

	
	
	public string getLevelToload()
	{
		if(  levelToLoad != string.Empty )
		{
			return levelToLoad;
		}
		else
		{
			return "null";
		}
	}
	
	
	
	
	
	public void setConnected( bool _status )
	{
		isConnectedToInternet = _status;
	}

	public bool getConnected()
	{
		return isConnectedToInternet;
	}
	
	public void setActiveLevelNo( int _clickedOnLevelNo )
	{
		m_activeLevelNo = _clickedOnLevelNo;
	}

	public void setGamePaused( bool val )
	{
		m_gamePaused = val;
	}

	public bool getGamePaused()
	{
		return m_gamePaused;
	}
	
	bool m_OnResumeNoPauseFlag=false;

	public void setOnResumeNoPauseFlag( bool flag)
	{
		m_OnResumeNoPauseFlag = flag;
	}

	public bool getOnResumeNoPauseFlag()
	{
		return m_OnResumeNoPauseFlag;
	}
	
	public int getActiveLevelNo()
	{
		return m_activeLevelNo;
	}

	public void setSurvivalModeLocation( string location )
	{
		survivalModeLocation = location;
	}

	public string getSurvivalModeLocation()
	{
		return survivalModeLocation;
	}

	public float getCurrentScreenRes()
	{
		return m_currentScreenRatio;
	}

	public float getIdealScreenRes()
	{
		return m_idealScreenRatio;
	}
	
	
	public int getNextLevelNo()
	{
		int retVal=0;
		if(m_challengeSet == 1 )
		{
			retVal = a_no_of_cha_comp + 1;
		}
		else
		{
			retVal = a_no_of_cha_comp2 + 1;
		}
		return retVal;
	}
	
	public void unlockLocation ( string location )
	{
		if( location == C_LOCATION_SELECTOR_SURVIVAL.CITY )
		{
			PlayerPrefs.SetString( C_LOCATION_SELECTOR_SURVIVAL.CITY , "false" );
		}
		else if( location == C_LOCATION_SELECTOR_SURVIVAL.NATURE )
		{
			PlayerPrefs.SetString( C_LOCATION_SELECTOR_SURVIVAL.NATURE , "false" );
		}
		PlayerPrefs.Save();
	}

	public void loadData()
	{
		Debug.LogError( "UNLOCKING AND CREATING DATA FOR IST TIME" );
		int randnum = ExtRandom<int>.getRandomNo( 100,200 );
		
		string userName = C_SOCIAL.DEFAULT_USERNAME;
		
		PlayerPrefs.SetInt( "minigame_cards_score" , 0 );
		PlayerPrefs.SetInt( "minigame_tap_the_monsters_score" , 0 );
		PlayerPrefs.SetString( "ratecoinsgiven" , "false" );
		PlayerPrefs.SetString( "chset1" , "false" );
		PlayerPrefs.SetString( "chset2" , "false" );
		PlayerPrefs.SetInt( "luckynumber" ,randnum);
		PlayerPrefs.SetString( "U_tips" , "true" );
		PlayerPrefs.SetInt( "CURRENT_LEVEL_NO", 1 );

		
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE" , 0 );
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE_HARDCORE" , 0 );
		
		
		PlayerPrefs.SetInt( "TOTAL_TIMES_PLAYED" , 1 );
		PlayerPrefs.SetInt( "TOTAL_SAVEME_USED" , 0 );
		PlayerPrefs.SetString( "USERNAME" , userName );

        PlayerPrefs.SetInt("GLOBAL_PLAYER1_BEST_SCORE", 0);
        PlayerPrefs.SetInt( C_UNLOCKS.C_COIN_COIN_MULTIPLIER_ON_FOR, 0 );

        PlayerPrefs.SetInt(C_UNLOCKS.C_COIN_SLOWMO_ON_FOR, 0);

        PlayerPrefs.SetInt(C_UNLOCKS.C_COIN_SPEED_ON_FOR, 0);

		
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MAX , 0f);
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_AVG , 9999f);
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC_MIN , 9999f);
		PlayerPrefs.SetFloat( C_ACHIEVEMENTS.PP_DIED_IN_SEC , 9999f);
		
		PlayerPrefs.SetString( "GLOBAL_SOUNDS_ON" , "true" );
		PlayerPrefs.SetString( "GLOBAL_MUSIC_ON" , "true" );

		m_music = "true";
		m_sounds = "true";
		
		PlayerPrefs.SetString( "GLOBAL_TUTORIAL_SURVIVAL" , "true" );
		
		
		
		
		int nosOfAch = C_ACHIEVEMENTS.achievementList.Length;
		int nosOfUnlock = C_UNLOCKS.unlockList.Length;
		int nosOfGameData = C_ACHIEVEMENTS.gameDataVars.Length;
		int nosOfSettings = C_SETTINGS.settingsList.Length;
		
		int length = C_LOCATION_SELECTOR_SURVIVAL.locationArr.Length;
		for ( int i = 0; i < length; i++ )
		{
			string temp = C_LOCATION_SELECTOR_SURVIVAL.locationArr[i]; 
			if(PlayerPrefs.HasKey(temp) == false)
			{
				PlayerPrefs.SetString( temp , "true" );
			}
		}
		
		l_city = "true";
		l_nature = "true";
		l_new = "true";
		l_forest = "false";
		
		PlayerPrefs.SetString( C_LOCATION_SELECTOR_SURVIVAL.locationArr[0] , "false" );
		
		
		for ( int i = 0; i < nosOfSettings; i++ )
			
		{
			string temp = C_SETTINGS.settingsList[i]; 
			if(PlayerPrefs.HasKey(temp) == false)
			{
				PlayerPrefs.SetString( temp , "false" );
			}
		}
		
		PlayerPrefs.SetString( C_SETTINGS.tips , "true" );
		
		e_tips_enabled = "true";
		
		
		/////////// Gamedata /////
		
		for ( int i = 0; i < nosOfGameData; i++ )
		{
			string temp = C_ACHIEVEMENTS.gameDataVars[i]; 
			if(PlayerPrefs.HasKey(temp) == false)
			{
				
				PlayerPrefs.SetInt( temp , 0 );
			}
		}
		
		for ( int i = 0; i < nosOfAch; i++ )
		{
			string temp = C_ACHIEVEMENTS.achievementList[i]; 
			if(PlayerPrefs.HasKey(temp) == false)
			{
				PlayerPrefs.SetString( temp , "false" );
			}
		}
		
		for ( int i = 0; i < nosOfUnlock; i++ )
		{
			string temp = "U_" + C_UNLOCKS.unlockList[i]; 
			if(PlayerPrefs.HasKey(temp) == false)
			{
				PlayerPrefs.SetString( temp , "false" );
			}
		}
		PlayerPrefs.Save();
	}

	public void resetCurrentWavesSurvivedNoHit()
	{
		currentWavesSurvivedNoHit = 0;
	}

	public void resetCurrentWavesSurvived()
	{
		currentWavesSurvived = 0;
	}
	int a_no_of_weaponbox_generated;
	public void incWavesSurvivedNoHit( int count)
	{
		a_waves_survived_wo_hit += count;
		if( a_waves_survived_wo_hit == C_ACHIEVEMENTS.V_A_SURVIVE_REQD_NO_HIT )
		{
			if( isAchievementDone( C_ACHIEVEMENTS.A_survive_10_nohit ) == "false" )
			{
				NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_survive_10_nohit);
				Utility.getGame().A_survive_10_waves_without_hit_remove();
				setAchievementDone( C_ACHIEVEMENTS.A_survive_10_nohit );
			}
		}
	}
	
	public int getSheepKilled()
	{
		return m_sheepsKilled;
	}
	
	public void incSheepKilled()
	{
		m_sheepsKilled++;
	}
	
	public void resetSheepsKilled()
	{
		m_sheepsKilled = 0;
	}


    public bool setWavesSurvived(int _count)
    {

        if (_count < C_GAME_CONSTANTS.MAX_WAVES_SUPPORTED && _count >= 0)
        {
            currentWavesSurvived += _count;
            if(currentWavesSurvived == C_ACHIEVEMENTS.V_A_SURVIVE_REQD10)
 			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_survive_10_waves ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_survive_10_waves);
					Utility.getGame().A_survive_10_waves_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_survive_10_waves );
				}
			}
			else if( currentWavesSurvived == C_ACHIEVEMENTS.V_A_SURVIVE_REQD30 )
			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_survive_30_waves ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_survive_30_waves);
					Utility.getGame().A_survive_30_waves_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_survive_30_waves );
				}
			}
			else if ( currentWavesSurvived == C_ACHIEVEMENTS.V_A_SURVIVE_REQD50)
			{
				if( isAchievementDone( C_ACHIEVEMENTS.A_survive_50_waves ) == "false" )
				{
					NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.A_survive_50_waves);
					Utility.getGame().A_survive_50_waves_remove();
					setAchievementDone( C_ACHIEVEMENTS.A_survive_50_waves );
				}
			}

			if (a_waves_survived < currentWavesSurvived)
			{
				a_waves_survived = currentWavesSurvived;
				return true;
			}

            
        }
        return false;
    }


    public void saveCoins()
    {
        PlayerPrefs.SetInt(C_ACHIEVEMENTS.PP_TOTAL_COIN_COUNT, m_coins);
        PlayerPrefs.Save();
    }

	public int getCoinCount()
	{
		if( m_coins >= 0 )
		{
			return m_coins;
		}
		else
		{
			Debug.LogError( "Coin count is suspecious" );
			return 0;
		}
	}

	private int wavesSurvived;

	public int getWavesSurvived()
	{
		return wavesSurvived;
	}

	int maxStreakCount=0;
	int currentStreakCount=0;
	int currentWavesSurvived=0;

	//MOD on new combo stuff
	int currentWavesSurvivedNoHit=0;

	float a_die_in_sec = 0;
	float a_die_in_sec_min = 0;
	float a_die_in_sec_max = 0;
	float a_die_in_sec_avg = 0;
	
	int a_healhPacksUsed=0;
	int a_healhPacksGenerated=0;

	int a_coins_collected=0;

	int a_pistolusefor_5waves=0;

	
	int a_no_of_halfhuman_killed=0;
	
	
	
	int a_no_of_forleg_killed=0;
	int a_no_of_times_reload_pressed = 0;

	int a_no_ofdino_killed=0;
	int a_no_of_skeletons_killed=0;

	public int getMaxStreakCount()
	{
		return maxStreakCount;
	}

	public int getCurrentStreakCount()
	{
		return currentStreakCount;
	}

	public int getChallengesCompleted()
	{
		if( m_challengeSet == 1 )
		{
			return a_no_of_cha_comp;
		}
		else
		{
			return a_no_of_cha_comp2;
		}
	}

	public void setCurrentStreaks( int _count )
	{
		currentStreakCount = _count;
		if( maxStreakCount < currentStreakCount )
		{
			maxStreakCount = currentStreakCount;
			PlayerPrefs.SetInt( "GLOBAL_STREAK_COUNT" , currentStreakCount );
			PlayerPrefs.Save();
		}
		
	}

	public void incrementStreak()
	{
		currentStreakCount ++;
		if( maxStreakCount < currentStreakCount )
		{
			maxStreakCount = currentStreakCount;
			PlayerPrefs.SetInt( "GLOBAL_STREAK_COUNT" , currentStreakCount );
			PlayerPrefs.Save();
		}
	}

	
	void inAppInitCallback( bool succeeded )  
	{
		
	}
	
	void Start()
	{
	}

	public int getStarsObtained()
	{
		if( m_challengeSet == 1 )
		{
			//check if stars are in range
			int stars  = PlayerPrefs.GetInt( "C_level" + m_activeLevelNo + "Stars" );
			if( stars <= 3 && stars >= 0 )
			{
				return stars;
			}
			else
			{
				Debug.LogError( "Something wrong with stars::" );
				return -1;
			}
		}
		else{
			//check if stars are in range
			int stars  = PlayerPrefs.GetInt( "C2_level" + m_activeLevelNo + "Stars" );
			if( stars <= 3 && stars >= 0 )
			{
				return stars;
			}
			else
			{
				Debug.LogError( "Something wrong with stars::" );
				return -1;
			}
		}
	}
	
	public void removeAdsByCoin()
	{
		if( PlayerPrefs.GetString( C_UNLOCKS.UU_REMOVEADS ) != "true" )
		{
			u_removeads_unlocked = true;
			PlayerPrefs.SetString( C_UNLOCKS.UU_REMOVEADS, "true" );
			PlayerPrefs.Save();
		}
	}
	
	int _adClickedCount=0;
	int _luckyNumber;
	public void adClicked()
	{
		_adClickedCount ++;
		Unibiller.CreditBalance ( "gold", 5 );
		
		if( _adClickedCount == _luckyNumber )
		{
			Unibiller.CreditBalance ( "gold", 100000 );
			PlayerPrefs.SetString( C_UNLOCKS.UU_REMOVEADS , "true" );
			PlayerPrefs.Save();
		}
	}
	
	public int getStarsObtained( int _levelNo )
	{
		int stars  = PlayerPrefs.GetInt( "C_level" + _levelNo + "Stars" );
		if( stars <= 3 && stars >= 0 )
		{
			return stars;
		}
		else
		{
			Debug.LogError( "Something wrong with stars::" );
			return -1;
		}
	}
	

	public bool isLevelLocked( int _levelNo , int set )
	{
		if( set == 1 && _levelNo <= 60 )
		{
			string code = "C_level" + _levelNo + "Locked";
			if( PlayerPrefs.GetString( code ) == "true" )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else if( set == 2 && _levelNo <= 60 )
		{
			string code = "C2_level" + _levelNo + "Locked";
			if( PlayerPrefs.GetString( code ) == "true" )
			{
				return true;
			}
			else
				return false;
		}
		return false;
	}
	
	public int getCurrentHighScore()
	{
		return currentHighScore;
	}

	public int getCurrentHighScore_HARDCORE()
	{
		return currentHighScore_HARDCORE;
	}
	
	public void setNewFriendHighScore( int score )
	{
		if(m_gameMode == C_GAME_CONSTANTS.MODES.PARTY)
		{
		}
		else if (m_gameMode == C_GAME_CONSTANTS.MODES.INFINITE )
		{
			currentHighScore = score;
		}
		else if (m_gameMode == C_GAME_CONSTANTS.MODES.HARCORE )
		{
			currentHighScore_HARDCORE = score;
		}
		else if ( m_gameMode == C_GAME_CONSTANTS.MODES.CHALLENGE)
		{
		}
	}
	
	public void incScore( int count )
	{

		Game g = Utility.getGame();
		if(g != null )
		{
			if (m_gameMode == C_GAME_CONSTANTS.MODES.INFINITE )
			{
				g.updateGuestScoreLeft(currentHighScore + count );
				currentHighScore = currentHighScore + count;
				if ( currentHighScore > m_highScore )
				{
					m_highScore = currentHighScore;
					
					if( currentHighScore > 100 && !highScoreMsgShown )
					{
						showImportantMessages( "!!!NEW HIGH SCORE!!!" );
						highScoreMsgShown = true;
						PoolManager.Pools[ "pooleffects" ].Spawn( "fireworks" );
						SoundSystem.playFireworkSound();
					}
				}
				
				
			}
			else if ( m_gameMode == C_GAME_CONSTANTS.MODES.HARCORE )
			{
				
				g.updateGuestScoreLeft_HARDCORE(currentHighScore_HARDCORE + count );
				currentHighScore_HARDCORE += count;
				if ( currentHighScore_HARDCORE > m_highScore_HARDCORE )
				{
					m_highScore_HARDCORE = currentHighScore_HARDCORE;
					
					if( currentHighScore_HARDCORE > 100 && !highScoreMsgShown )
					{
						highScoreMsgShown = true;
						showImportantMessages( "!!!NEW HIGH SCORE!!!" );
						PoolManager.Pools[ "pooleffects" ].Spawn( "fireworks" );
						SoundSystem.playFireworkSound();
					}
					
				}
				
				
				
			}
		}
	}
	
	public void saveHIGH_SCORE()
	{
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE", m_highScore  );
		PlayerPrefs.Save();
		
	}

	
	public void saveHIGH_SCORE_HARDCORE()
	{
		PlayerPrefs.SetInt( "GLOBAL_HIGH_SCORE_HARDCORE", m_highScore_HARDCORE  );
		PlayerPrefs.Save();
		
	}

	public int getHighScore()
	{
		if( m_highScore >= 0 && m_highScore < 100000000 )
		{
			return m_highScore;
		}
		else
		{
			Debug.LogError( "high score ERROR: CHECK DataSave.cs" );
			
			return -1;
		}
	}
	
	public int getHighScore_HARDCORE()
	{
		if( m_highScore_HARDCORE >= 0 && m_highScore_HARDCORE < 1000000 )
		{
			return m_highScore_HARDCORE;
		}
		
		Debug.LogError( "high score ERROR: CHECK DataSave.cs" );
		return -1;
	}
	
	public void setGameMode( string mode )
	{
		
		m_gameMode = mode;
	}
	
	public string getGameMode()
	{
		return m_gameMode;
	}
	
	private void saveResolutionAndAspectRatio()
	{
		m_aspectRatio = ((float)Screen.width / (float)Screen.height );
		PlayerPrefs.SetFloat( "SCREEN_RATIO",  m_aspectRatio   );
		PlayerPrefs.Save();
	}
	
	public float getScreenResolution()
	{
		if(PlayerPrefs.GetFloat( "SCREEN_RATIO") < 1 )
		{
			Debug.Log( "get SR: <1" + m_aspectRatio );
			
			
			m_aspectRatio = ((float)Screen.width / (float)Screen.height );
			PlayerPrefs.SetFloat( "SCREEN_RATIO",  m_aspectRatio   );
			PlayerPrefs.Save();
			return m_aspectRatio;
		}
		else
			return m_aspectRatio;
	}
	
	public bool isScreen16By9()
	{
		if( m_aspectRatio < 1 )
		{
			saveResolutionAndAspectRatio();
			if( m_aspectRatio >= 1.777f && m_aspectRatio < 1.79 )
			{
				return true;
			}
			else 
				return false;
		}
		
		else if( m_aspectRatio >= 1.777f && m_aspectRatio < 1.79 )
		{
			return true;
		}
		else 
			return false;
	}
	
	public bool isScreen15By9()
	{
		if( m_aspectRatio < 1 )
		{
			saveResolutionAndAspectRatio();
			if( m_aspectRatio >= 1.6666f && m_aspectRatio < 1.68 )
			{
				return true;
			}
			else 
				return false;
		}
		
		else if( m_aspectRatio >= 1.6666f && m_aspectRatio < 1.68 )
		{
			return true;
		}
		else 
			return false;
	}

	public void unlockAllLevels()
	{
		for(int i = 0; i <= 60; i++)
		{
			PlayerPrefs.SetString( "C_level" + i + "Locked", "false" );
		}
		PlayerPrefs.Save();
		Debug.Log( "all levels unlocked" );
	}
	
	public bool achievementStatus( string _achievementName )
	{
		if( PlayerPrefs.GetString( _achievementName ) == "true" )
		{
			return true;
		}
		else
			return false;
	}
	
	public bool itemStatus( string _itemName )
	{
		if( PlayerPrefs.GetString( _itemName )  == "true" )
		{
			return true;
		}
		else
			return false;
	}
	
	//If user win the level_challengeMode
	public void unlockNextLevel()
	{
		int currentLevelNo= getActiveLevelNo();
		
		if( currentLevelNo == getChallengesCompleted() )
		{
			int nextLevelNO = getNextLevelNo();
			
			if( m_challengeSet == 1 )
			{
				PlayerPrefs.SetString( "C_level" + nextLevelNO + "Locked", "false" );
			}
			else
			{
				PlayerPrefs.SetString( "C2_level" + nextLevelNO + "Locked", "false" );
			}
			PlayerPrefs.Save();
		}
		else
		{
			Debug.Log( "PLaying some old level :P" );
		}
		
	}
	
	public void setStars( int _count )
	{
		int level = getActiveLevelNo();
		if( m_challengeSet == 1 )
		{
			PlayerPrefs.SetInt( "C_level" + level + "Stars", _count );
		}
		else
		{
			PlayerPrefs.SetInt( "C2_level" + level + "Stars", _count );
		}
		PlayerPrefs.Save();
	}

	public void SaveFaceBookDetails( string id, string authCode )
	{
		PlayerPrefs.SetString( "D_FACEBOOK_AUTH_CODE" , authCode );
		facebookAuthCode = authCode;
		facebookUserId = id;
		PlayerPrefs.SetString( "D_FACEBOOK_USER_ID" , id );
		PlayerPrefs.Save();
	}

	public void ClearFaceBookDetails()
	{
		facebookAuthCode = C_SOCIAL.FB_GARBAGE_VALUE;
		facebookUserId = C_SOCIAL.FB_GARBAGE_VALUE;
		PlayerPrefs.SetString( "D_FACEBOOK_AUTH_CODE" , C_SOCIAL.FB_GARBAGE_VALUE );
		PlayerPrefs.SetString( "D_FACEBOOK_USER_ID" , C_SOCIAL.FB_GARBAGE_VALUE );
		PlayerPrefs.Save();
	}

	public string getFaceBookAuthCode()
	{
		if(facebookAuthCode != C_SOCIAL.FB_GARBAGE_VALUE)
			return facebookAuthCode;
		else
			return C_SOCIAL.FB_GARBAGE_VALUE;
	}
	
	public string getFaceBookID()
	{
		if(facebookUserId != C_SOCIAL.FB_GARBAGE_VALUE && facebookUserId!=string.Empty)
			return facebookUserId;
		else
			return C_SOCIAL.FB_GARBAGE_VALUE;
	}
	
}
