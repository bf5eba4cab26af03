/*
 * Holds hit points for the object it is attached to and applies damage and healing. decHealthBy
 * picks its path from the hit object's layer. Enemy hits fade the sprite outside party modes, play
 * a hit sound, subtract health, and switch the parent to angry mode below half the starting
 * health. On the first drop to zero they notify the parent and, depending on game mode, slow time
 * and count the kill. Player hits report damage and kill the player at zero.
 */
using UnityEngine;
using PathologicalGames;

public class HealthManager : MonoBehaviour
{
	public int health;
	private float startHealth;
	private player _player;
	/// <summary>
	/// Static, so all instances share one value; Awake and Start reset it, and each enemy death
	/// stores the current time.
	/// </summary>
	private static float lastTime;
	private bool finallyDead;
	
	private bool m_modeChanged;

	private string mode;

	private int m_playerNo;
	// Use this for initialization
	private void Start () 
	{
		mode = Utility.getDataSave ().getGameMode ();
		if((mode != Constants.C_GAME_CONSTANTS.MODES.PARTY) && (mode != Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER))
		{
			//not in party mode 
			_player = Utility.getPlayer();
		}
		lastTime = 0.0f;
	}

	public void setPartyModePlayer(int _no)
	{
		m_playerNo = _no;
	}

	private void Awake()
	{
		string gameMode = Utility.getDataSave ().getGameMode ();
		if((gameMode != Constants.C_GAME_CONSTANTS.MODES.PARTY) && (gameMode != Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER))
		{
			//not in party mode 
			_player = Utility.getPlayer();
		}
		// Stays -1 until setPartyModePlayer supplies the number sent with enemyKilledInParty.
		m_playerNo = -1;
		m_modeChanged = false;
		lastTime = 0.0f;
		finallyDead = false;
	}
	public void setStartingHealth(int _health)
	{
		health = _health;
		startHealth = _health;
	}
	public int getHealth()
	{
		// Reports a value clamped to 0..100, e.g. 130 reads as 100 and -5 as 0, while the field
		// keeps the raw number.
		if(health >= 100)
		{
			
			return 100;
		}
		else if(health <= 0)
		{
			
			return 0;
		}
		return health;
		
	}
	private void animateColor(SpriteRenderer r)
	{
	}
	public void decHealthBy(GameObject _obj, int _amount, Vector3 pos = new Vector3() )
	{
		if( _obj.layer == LayerMask.NameToLayer ("enemies"))
		{
			Game _game = Utility.getGame();
			if(!Utility.isItPartyTypeMode())
			{
				SpriteRenderer r = _obj.GetComponent<SpriteRenderer>();
				if(r) 
				{
					Utility.Instance.fadeSpriteColor(r);
				}
			}
			SoundSystem.playEnemyHitSound();
			health -= _amount;
			// With starting health 40 the angry message goes out once health falls below 20, and
			// m_modeChanged limits it to one send.
			if(health < startHealth*0.5f && !m_modeChanged)
			{
				_obj.transform.parent.SendMessage("level2AngrymodeOn",SendMessageOptions.DontRequireReceiver);
				m_modeChanged = true;
			}
			if(health <= 0 && !finallyDead)
			{
				float _time = Time.time;
				finallyDead = true;
				
				if(Utility.isItPartyTypeMode() || mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
				{
					_obj.transform.parent.SendMessage("enemyKilledInParty", m_playerNo);
					
				}
				_obj.transform.parent.gameObject.SendMessage("enemyDown");
				
				// In PARTY_MULTIPLAYER neither branch runs; _player, used below, is assigned only
				// outside the party modes, which is exactly this branch.
				if(mode != Constants.C_GAME_CONSTANTS.MODES.PARTY && mode != Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
				{
					if(Utility.getDataSave().isSlowMoOn())
					{
						Utility.resetTimeScaleTo1In(0.17f);
						Time.timeScale = 0.2f;
					}
					_player.incrementDeadCount();
					_obj.transform.parent.gameObject.SendMessage("setDead");
				}
				else if( mode == Constants.C_GAME_CONSTANTS.MODES.PARTY )
				{
					if(Utility.getDataSave().isSlowMoOn())
					{
						Utility.resetTimeScaleTo1In(0.17f);
						Time.timeScale = 0.2f;
					}
					Utility.getDataSave ().incrementTotalEnemiesKilled ();
					_obj.transform.parent.gameObject.SendMessage("setDeadBasic");
				}
				lastTime = _time;
			}
			if(_game.getWaveType_Challenge() == EnumData.WAVE_TYPE.BOSS)
			{
				//REDUCE BOSS HEALTH IN GAME
				_game.reduceBossHealth(_obj.transform.parent.gameObject);
			}
		}
		else if( _obj.layer == LayerMask.NameToLayer ("player"))
		{
			health -= _amount;
			Utility.getPlayer().healthDamage();
			if(health <= 0)
			{
				Utility.getPlayer().setDead();
			}
		}
	}
	
	
	public void decPlayerHealthBy(int _amount)
	{
		
		
		health -= _amount;
		Utility.getPlayer().healthDamage();
		if(health <= 0)
		{
			Utility.getPlayer().setDead();
		}
	}
	public void incHealthBy(int _amount)
	{
		health += _amount;
		if(health >= 100)
		health = 100;
	}
}
