/*
 * Base behaviour shared by enemies: it holds the model, animator, health manager and wave data
 * that subclasses fill in, and handles what happens when an enemy dies in each game mode.
 * enemyDown is the single-player kill path. It plays a death sound, awards the score listed for
 * the enemy's name, bumps per-type kill counters in the save data, updates the wave's counts (and
 * may start the next wave), then spawns a death effect. enemyKilledInParty is the party and
 * multiplayer path and records which player made the kill. Both paths read name, _model and
 * m_audioSrc, so a subclass must set them before a kill happens. The card helpers drop pickups at
 * the model's position, with the choice depending on the game mode.
 */
using UnityEngine;
using PathologicalGames;

public abstract class AbstractEnemy : MonoBehaviour
{
	[SerializeField]protected HealthManager _healthManager;
	protected Game _game;
	protected int m_waveNo;
	protected bool isPaused;
	[SerializeField]protected Animator _animator;		
	[SerializeField]protected GameObject _model;
 	[SerializeField]protected int health;
	protected bool dead;
	[SerializeField]protected bool lastEnemyInWave;
	protected AudioSource m_audioSrc;
	[SerializeField]protected Vector3 m_position;
	[SerializeField]protected EnumData.ENEMY_DIFFICULTY m_difficulty; 
	protected BasicWeaponCard basicWeaponCard;
	protected HealthCard healthCard;
	protected AmmoCard ammoCard;
	protected Vector3 pos;
	EnumData.WAVE_DIR m_startFrom;
	protected int level;
	protected string name;
	int killerPlayerNo_party;
	protected string gameMode; 

	protected int rapidFireCount;
	/// <summary>
	/// Sets defaults: a killer number of -1 means no party kill has been recorded yet, and enemies
	/// start from the right unless setStartFrom changes it.
	/// </summary>
	void Awake()
	{
		killerPlayerNo_party = -1;
		m_startFrom = EnumData.WAVE_DIR.RIGHT;
	}

	/// <summary>
	/// Removes the wave's particle object if there is one and asks Utility to start the next
	/// survival wave at once. enemyDown calls it when this enemy's wave has no enemies left and is
	/// still the current wave.
	/// </summary>
	void activateNextWaveIn1Sec(Wave w)
	{
		GameObject obj = w.getWaveParticle();
		if(obj)
		{
			Destroy(obj);
		}
		Utility.Instance.activateNextSurvivalWave();
	}
	/// <summary>
	/// The _model check makes repeat calls harmless: once the model is destroyed, later calls do
	/// nothing.
	/// </summary>
	public void killItself()
	{
		Debug.Log("fff");
		if(_model)
		{
			Destroy(_model);
			Destroy(gameObject);
		}
	}
	public void hitbysheep()
	{
		Debug.LogError("hitbysheep");
		// vp_Timer schedules killItself two seconds from now instead of removing the enemy at
		// once.
		vp_Timer.In(2.0f,killItself);
	}
	public void prepareForDeath ()
	{
		// Invoke finds the method by its string name, so renaming gravitygunattack would silently
		// stop this delayed call.
		Invoke("gravitygunattack",0.2f);
	}
	/// <summary>
	/// Plays the area-bomb sound and spawns an explosion and scorch mark at the model. It may add
	/// blood, shakes the main camera, then deals 500 damage through the HealthManager on this
	/// object.
	/// </summary>
	private void gravitygunattack ()
	{
		SoundSystem.playExplosionAreaBombSound();
		Transform go_pe_exp = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("redexplosion", 
			                                                         _model.transform.position,Quaternion.identity);
		Transform burntground = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("burntground", 
			                                                                              new Vector3(_model.transform.position.x,_model.transform.position.y,0),Quaternion.identity);
		int rand = ExtRandom<int>.getRandomNo(1,10);
		// Blood is spawned only when the roll is below 10.
		if (rand < 10)
		{
			Transform go_pe_blood =  PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bloodheavy", 
			                                                              new Vector3(_model.transform.position.x,_model.transform.position.y-.5f,0),Quaternion.AngleAxis(-45,transform.right));
		}					
		
		Camera.main.GetComponent<_CameraShake>().DoShake(1, new Vector3(1f, 1f, 0), Vector3.zero, .2f, 120, 0.2f, 0, true);
		GetComponent<HealthManager>().decHealthBy(_model.gameObject,500,Vector3.zero);
	}

	/// <summary>
	/// Finds the first object tagged "waveParticle" in the scene rather than asking the wave for
	/// it, destroys it, then starts the next party wave.
	/// </summary>
	void activateNextPartyWaveIn1Sec()
	{
		GameObject obj = GameObject.FindGameObjectWithTag("waveParticle");
		if(obj)
		{
			Destroy(obj);
		}
		Utility.Instance.activateNextPartyWave();
		Debug.Log( "activating new wave as last enemy killed" );
	}
	public void enemyCrossedInto()
	{

	}

	public void enemyhealthloss()
	{
		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("enemyhit", 
			                                                         _model.transform.position,Quaternion.identity);
	}

	/// <summary>
	/// _no arrives as a boxed object, so the cast throws if it is not an int. The stored number is
	/// what getTheVictimNo returns afterwards.
	/// </summary>
	public void enemyKilledInParty(object _no)
	{
		killerPlayerNo_party = (int)_no;
		if (name != Constants.C_ENEMY.NAMES.DINO
		    && name == Constants.C_ENEMY.NAMES.SUKAR)
		{
			SoundSystem.playNormalDeadSound(m_audioSrc);
		}
		else
		{
			SoundSystem.playSkeletonDeadSound(m_audioSrc);
		}
		
		string mode  = Utility.getDataSave().getGameMode();
		DataSave ds = Utility.getDataSave();
		// In party mode the kill is counted against the current wave only while the party is still
		// running, but the killer's score is updated either way. Every other mode is treated as
		// multiplayer: player one scores and the enemy is removed.
		if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			Wave wave = Utility.getGame().getWaveManager().getCurrentWave();
			if(wave  && !Utility.getGame().isPartyOver())
			{				
				wave.incrementEnemyKilled();
				wave.decrementEnemy();
				
				// When the count reaches zero, the next party wave starts right away.
				if(wave.getEnemiesLeft() < 1)
				{
					activateNextPartyWaveIn1Sec();
				}
			}
			Utility.getGame().updatePartyModeScores(killerPlayerNo_party);
		}
		else
		{
			Utility.getGame().updateMultiplayerP1Score();
			multiplayerDead();
		}
	}
	/// <summary>
	/// Velocity is zeroed before the Destroy calls because Unity removes destroyed objects only at
	/// the end of the frame. The _model guard makes a second call do nothing.
	/// </summary>
	public void killMonster()
	{
		if(_model)
		{
			_model.rigidbody2D.velocity = Vector2.zero;
			Destroy(_model);
			Destroy(_animator);
			Destroy(this.gameObject);
		}
	}
	public void multiplayerDead()
	{
		// The dead flag means only the first call removes the monster.
		if(!dead)
		{
		health = 0;
		killMonster();
		dead = true;
		}
	}

	public void incrementOrder()
	{
		// Raises the sprite's sorting order by one so it draws above sprites that had the same
		// order.
		SpriteRenderer _sprite = _model.GetComponent<SpriteRenderer>();
		_sprite.sortingOrder = _sprite.sortingOrder + 1;
	}

	public int getTheVictimNo()
	{
		// Returns -1 until enemyKilledInParty has stored a killer number.
		return killerPlayerNo_party;
	}

	/// <summary>
	/// Handles an enemy reaching the sheep in a challenge wave. Unlike enemyDown, it never changes
	/// the wave's counts. In a normal wave it ends the wave if no enemies are left and otherwise
	/// just removes this monster. In a boss wave it always removes the monster.
	/// </summary>
	public void enemyCollidedWithSheep_Cha()
	{
		
		Wave wave = Utility.getGame().getWaveManager().getChallengeWave();
		if(wave)
		{				
			if(Utility.getGame().getWaveType_Challenge() == EnumData.WAVE_TYPE.NORMAL  && !Utility.getGame().isGameOver() )
			{				
				if(wave.getEnemiesLeft() < 1)
				{
					Utility.getGame().allEnemiesDone();
				}
				else
				{
					killMonster();
				}
			}
			else if(Utility.getGame().getWaveType_Challenge() == EnumData.WAVE_TYPE.BOSS)
			{
				killMonster();
			}	
		}
	}
	public void enemyDown()
	{
		if (name != Constants.C_ENEMY.NAMES.DINO
		    && name == Constants.C_ENEMY.NAMES.SUKAR)
		{
			SoundSystem.playNormalDeadSound(m_audioSrc);
		}
		else
		{
			SoundSystem.playSkeletonDeadSound(m_audioSrc);
		}
		
		string mode  = Utility.getDataSave().getGameMode();
		DataSave ds = Utility.getDataSave();
		
		// The score comes from a table keyed by the enemy's name, so every enemy name needs an
		// entry there.
		int score = Constants.C_HISCORE.MONSTER_SCORE_TABLE[name];

		Utility.getGame().showScoreMessage(score.ToString(),_model.transform.position );//score prints floating
		Utility.getDataSave().incScore(score);
		
		if(name == Constants.C_ENEMY.NAMES.SKELETON)
		{
			ds.incNoOfSkeletonsKilled(1);
		}
		else if (name == Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTER)
		{
			ds.incNoOfFourLegKilled(1);
		}
		else if(name == Constants.C_ENEMY.NAMES.DINO)
		{
			ds.incNoOfDinoKilled(1);
		}
		else if(name == Constants.C_ENEMY.NAMES.HALF_HUMAN_MONSTER)
		{
			ds.incNoOfHalfHumanKilled(1);
		}
		
		// Infinite and hardcore modes update the wave this enemy was spawned in (m_waveNo), which
		// need not be the current wave. Tutorial play skips this bookkeeping.
		if(mode == Constants.C_GAME_CONSTANTS.MODES.INFINITE
		   || mode == Constants.C_GAME_CONSTANTS.MODES.HARCORE)
		{	
			if(!ds.isTutModeOn())
			{
				Wavemanager wm = Utility.getGame().getWaveManager();
				Wave wave = wm.getWaveWithWaveNo(m_waveNo);
				// When the last enemy of a wave dies, the wave particle's horizontal speed is
				// tripled and its vertical speed is zeroed.
				if(lastEnemyInWave && wave)
				{
					GameObject go = wave.getWaveParticle();
					if(go && go != null)
					{
					go.rigidbody2D.velocity = new Vector2(go.rigidbody2D.velocity.x * 3,0);
					}
				}
				if(wave)
				{				
					wave.incrementEnemyKilled();
					wave.decrementEnemy();
					
					// A straggler cannot advance the game. For example, if an enemy from wave 3
					// dies while wave 4 is current, wave 3's count drops but no new wave starts.
					if(wave.getEnemiesLeft() < 1 && m_waveNo == wm.getCurrentWaveNo())
					{
						activateNextWaveIn1Sec(wave);
						
					}
				}
			}
		}
		// In challenge mode a normal wave counts the kill and ends when empty. A boss wave only
		// counts the kill and leaves its enemy count unchanged.
		if(mode == Constants.C_GAME_CONSTANTS.MODES.CHALLENGE)
		{
			Wave wave = Utility.getGame().getWaveManager().getChallengeWave();
			if(wave)
			{				
				if(Utility.getGame().getWaveType_Challenge() == EnumData.WAVE_TYPE.NORMAL  && !Utility.getGame().isGameOver() )
				{				
					wave.incrementEnemyKilled();
					wave.decrementEnemy();
					
					if(wave.getEnemiesLeft() < 1)
					{
						Utility.getGame().allEnemiesDone();
					}
				}
				else if(Utility.getGame().getWaveType_Challenge() == EnumData.WAVE_TYPE.BOSS)
				{
					wave.incrementEnemyKilled();
				}	
			}
		}
		
		//show dead effect
		
		int rand = ExtRandom<int>.getRandomNo(1,3);
		// The effect name is "enemydead" plus the roll, so the pool needs an entry for every value
		// the roll can take. It is placed half a unit above the model at z 0.
		Vector3 pos = new Vector3(_model.transform.position.x,_model.transform.position.y + .5f,0);
		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("enemydead"+rand, 
		                                                         pos,Quaternion.AngleAxis(90,Vector3.right));
	
	}

	public float getY()
	{
		return _model.transform.position.y;
	}

	public float getX()
	{
		return _model.transform.position.x;
	}
	
	void showZombieDeadEffect()
	{

		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("zombiedead", 
			                                                         _model.transform.position,Quaternion.identity);
	}
	
	public bool isLastEnemy()
	{
		return lastEnemyInWave;
	}
	
	/// <summary>
	/// enemyDown reads this flag to speed up the wave particle when this enemy dies.
	/// </summary>
	public void setLastEnemyFlag()
	{
		lastEnemyInWave = true;
	}
	public void setStartFrom (EnumData.WAVE_DIR _dir)
	{
		m_startFrom = _dir;
	}
	
	public EnumData.WAVE_DIR getStartFrom ()
	{
		return m_startFrom;
	}	
	
	/// <summary>
	/// Adds the coins to the bag and then refreshes the infinite-mode score display.
	/// </summary>
	public void addCoinsToBag(int value)
	{
		Utility.getBag().addCoinsToBag(value);
		Utility.getInfModeGUIManager().scoreGUIUpdate();
	}

	public HealthManager getHealthManager()
	{
		return _healthManager;
	}

	/// <summary>
	/// Hardcore mode gets no health cards. Otherwise every call creates a new GameObject holding
	/// the card at the model's position.
	/// </summary>
	protected void createBasicHealthCard(string _type)
	{
		if(Utility.getDataSave().getGameMode() != Constants.C_GAME_CONSTANTS.MODES.HARCORE)
		{
			healthCard = (new GameObject("HealthCard")).AddComponent<HealthCard>();
			healthCard.createCard(_model.transform.position,_type);		
		}
	}

	protected void createBasicAmmoCard(int _type)
	{
		
		// Only types 1 to 3 map to pooled ammo cards. Any other value spawns nothing.
		if(_type == 1)
		{
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("ammocardl1", _model.transform.position,Quaternion.identity);
		}
		else if (_type == 2)
		{
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("ammocardl2", _model.transform.position,Quaternion.identity);
		}
		
		else if (_type == 3)
		{
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("ammocardl3", _model.transform.position,Quaternion.identity);
		}
	}

	
	protected void createBasicWeaponCard(string _level)
	{
		//default creatino of the pickable weapon is only for infinte mode
		if(Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE)
		{
			// The card object is created before the weapon name is checked. Names other than
			// plasma gun, rocket launcher and flamethrower only log an error.
			basicWeaponCard = (new GameObject("BasicWeaponCard")).AddComponent<BasicWeaponCard>();
			if(_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN)
			{
				basicWeaponCard.createCard(_model.transform.position,Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN);
			}
			else if (_level ==Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER)
			{
				basicWeaponCard.createCard(_model.transform.position,Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER);
			}
			else if(_level == Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER)
			{
				basicWeaponCard.createCard(_model.transform.position,Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER);
			}
			else
			{
				Debug.LogError("Card created with incorrect weapon Type");
			}		
		}
	}
	public void ClearedPlayer()
	{
		Debug.Log("Cleared Playe :D");
	}
	public void CloseHitPlayer()
	{
		Debug.Log("HITTING PLAYER");
	}
	protected BasicWeaponCard createBasicShootWeaponCardDummy()
	{
		// Stores the pistol card in basicWeaponCard and also returns it to the caller.
		basicWeaponCard = (new GameObject("BasicShootDummyWeaponCard")).AddComponent<BasicWeaponCard>();	
		
		basicWeaponCard.GetComponent<BasicWeaponCard>().createCard(_model.transform.position,Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL);
		return basicWeaponCard;
	}
	
	
	public GameObject getmodel()
	{
		// The check relies on Unity's object truth test, so null is returned once the model has
		// been destroyed.
		if(_model)
		{
			return _model;
		}
		return null;
	}
	
	public float getmodelVelX()
	{
		// Reports 0 when the model no longer exists.
		if(_model)
		{
			return _model.rigidbody2D.velocity.x;
		}
		return 0;
	}
	
	protected BasicWeaponCard  createBasicThrowWeaponCardDummy()
	{
		// Like the pistol dummy, but the card carries the simple bomb throw weapon.
		basicWeaponCard = (new GameObject("BasicThrowDummyWeaponCard")).AddComponent<BasicWeaponCard>();
		
		basicWeaponCard.GetComponent<BasicWeaponCard>().createCard(_model.transform.position,Constants.C_WEAPON.THROW_WEAPON_NAMES.SIMPLEBOMB);
		
		return basicWeaponCard;
	}
	
}
