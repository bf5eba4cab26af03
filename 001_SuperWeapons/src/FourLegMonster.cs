/*
 * Runs a four-legged monster enemy whose model is a child prefab: create4LegMonster loads the
 * level 1 or level 2 prefab, sets its starting health and starts the FSM in the walk state. From
 * Start a timed loop alternates startFiring, which stops the model and shoots one medium fireball
 * when it is far enough left, with startWalking 0.8 seconds later, which schedules the next shot
 * after a random wait. level2AngrymodeOn lets a level 2 monster fire at once and switch to its
 * level 2 walking speed; setDead pays coins, may drop one of two ammo cards and kills 0.05 seconds
 * later.
 */
using UnityEngine;
using PathologicalGames;

public class FourLegMonster : AbstractEnemy, IAttack, IFsm {
	
	#region FSM variables
	private FiniteStateMachine<FourLegMonster> m_enemyFSM;
	#endregion
	
	#region GameObject Stuffs
	GameObject ammoObject;
	#endregion
	
	Vector3 firePos;
	
    #region stats
	float currentSpeed;
    #endregion
	
	#region Misc
	bool level2SkeletonHyperActive;
    #endregion
	
	#region Life Cycle Methods
	public void hide(){
		this._model.SetActive(false);
	}
	
    public void setDeadBasic(){
        if(dead == false){
            health = 0;
            kill ();
            dead = true;
        }
    }
    
	public void fsmInit () {
		m_enemyFSM = new FiniteStateMachine<FourLegMonster>();
		m_enemyFSM.Configure(this,StateWalkFlm.Instance);
	}
	
	public void show(){
		this._model.SetActive(true);
	}

	public void AttackPlayer () {}
	
	public void setDead(){
		if(dead == false){
			ShootableWeapon _weapon = Utility.getPlayer().getCurrentShootWeapon() as ShootableWeapon;
			if(_weapon){
				int ammoCount = (int)_weapon.getAmmoCount();
				// Low ammo gives a LOW chance of a double barrel card; with 2 or more rounds a
				// failed AVG roll for the double barrel gets a second AVG roll for a shotgun card,
				// so at most one createBasicAmmoCard call is made.
				if(ammoCount < 2){
					if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW)){
						createBasicAmmoCard(Constants.C_PICKUPS.WEAPON_DOUBLE_BARREL.TYPEID);
					}
				}else{
					if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG)){
						createBasicAmmoCard(Constants.C_PICKUPS.WEAPON_DOUBLE_BARREL.TYPEID);
					}else if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG)){
						createBasicAmmoCard(Constants.C_PICKUPS.WEAPON_SHOTGUN.TYPEID);
					}
				}
			}
			health = 0;
			// Both levels pay the level 1 coin value.
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.FOUR_LEG_MONSTERL1);
			Invoke("kill",0.05f);
			dead = true;
		}
	}
	
	public void walkActionStart () {
		// The FSM walk state calls this on entry, with the FOUR_LEG_MONSTER speed at both levels.
		_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.FOUR_LEG_MONSTER,0);
	}

	void startFiring(){
		if(_model.gameObject){
			Vector2 camSize = Utility.getScreenWidthFromWorldZero();
			_model.rigidbody2D.velocity = Vector2.zero;
			if(_model.transform.position.x < camSize.x/2){
				
				_model.GetComponent<Animator>().SetBool("attack",true);
				createAndThrowBullet(0);
			}
			Invoke("startWalking",0.8f);
		}
	}
	
	void createAndThrowBullet(float angle){
		if(_model.gameObject){
			SoundSystem.playSkeletonFireSound();
			firePos = _model.transform.GetChild(0).transform.position;
			Transform _bullet = PoolManager.Pools["pooleffects"].Spawn("fireballmedium",firePos,Quaternion.identity);
			SoundSystem.playfourLegmonsterattack();
			// At the default fixed step of 0.02 seconds this is 8 units per second to the left,
			// with no vertical speed.
			_bullet.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 400, 0, 0);
		}
	}
	
	void startWalking(){
		if(_model.gameObject){
			_model.GetComponent<Animator>().SetBool("attack",false);
			if(level == 1){
				_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.FOUR_LEG_MONSTER,0);
				float randomWaitTimer = ExtRandom<float>.getRandomNo(7,12);
				Invoke("startFiring",randomWaitTimer);	
			}else if(level == 2){
				_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.FOUR_LEG_MONSTER,0);
				// Hyper mode, set by level2AngrymodeOn, replaces the normal speed with
				// FOUR_LEG_MONSTER_L2.
				if(level2SkeletonHyperActive == true){ _model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.FOUR_LEG_MONSTER_L2,0); }
				// Level 2 fires again after 5 to 10 seconds instead of 7 to 12.
				float randomWaitTimer = ExtRandom<float>.getRandomNo(5,10);
				Invoke("startFiring",randomWaitTimer);	
			}
		}
	}
	
	public void walkActionStop(){
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void kill () {
	if(this._model && this.gameObject){
		_model.rigidbody2D.velocity = Vector2.zero;
		Destroy(_model);
		
		Destroy(_animator);
		Destroy(this.gameObject);
		}
	}
	
	void Awake(){
	    name = Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTER;
		dead = false;
		level = Constants.C_MATH.ONE;
		isPaused = false;
		lastEnemyInWave = false;
		level2SkeletonHyperActive = false;
		_healthManager = this.gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.FOUR_LEG_MONSTER);
		_game = Utility.getGame();
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.create4LegMonster);
	}
	
	public void OnPauseGame(){
		isPaused = true;
	}
	
	public void OnResumeGame(){
		isPaused = false;	
	}
	
	public void level2AngrymodeOn(){
		if(level == 2){
			SoundSystem.playAngryModeSound();
			// startFiring here fires at once if the model is far enough left and schedules its own
			// startWalking and next startFiring, alongside any already pending from the loop begun
			// in Start.
			startFiring ();
			// The last enemy in a wave fires but keeps its normal walking speed.
			if (lastEnemyInWave == false){
				level2SkeletonHyperActive = true;	
			}
		}
	}
	
	public void crossedFTW(){
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationList.justCrossedTheLine);
	}

	void iAmDead(){
		dead = true;
	}

	void Start () {
		Invoke("startFiring",5f);
	}
	#endregion
	
	#region Events
	public void create4LegMonster(NotificationCenter.Notification notification){
		pos = (Vector3) notification.obj;
		level = (int) notification.obj2;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_4LEGMONSTER_L1_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.FOUR_LEG_MONSTER);
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_4LEGMONSTER_L2_PREFAB) as GameObject;
			name = Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTERL2;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.FOUR_LEG_MONSTER_L2);
		}else{
			// Any level other than 1 or 2 falls back to the level 1 prefab and health.
			_model = Resources.Load(Constants.C_Paths.ENEMY_4LEGMONSTER_L1_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.FOUR_LEG_MONSTER);
		}
		_model = Instantiate(_model,pos,Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		
		fsmInit ();
	}
	
	/// <summary>
	/// Direct version of create4LegMonster: it sets level but not pos, and for level 1 keeps the
	/// health set in Awake.
	/// </summary>
	public void create4LegMonster(Vector3 pos,int level){
		this.level = level;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_4LEGMONSTER_L1_PREFAB) as GameObject;
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_4LEGMONSTER_L2_PREFAB) as GameObject;
			name = Constants.C_ENEMY.NAMES.FOUR_LEG_MONSTERL2;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.FOUR_LEG_MONSTER_L2);
		}
		_model = Instantiate(_model,pos,Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		
		fsmInit ();
	}
	#endregion
	
	void PlayAnimation () {
		
	}
	
	public void setWaveNo(int _w){
		this.m_waveNo = _w;
	}
	
	public void removeObserverForCreatingIt(){
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.create4LegMonster);
	}
	
}
