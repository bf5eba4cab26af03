/*
 * Runs a half-human monster enemy: a create method loads the level 1 or level 2 prefab as a child
 * model and starts the FSM in the walk state. The timed loop from Start differs from a plain
 * fire-and-walk cycle in that startFiring does not stop the model but calls createAndThrowBullet
 * through vp_Timer after a random delay of 0 to 3 seconds, while startWalking still runs 0.8
 * seconds later. startRapidFiring is a separate trigger that halts the model and fires a single
 * fence bullet, except in party-type mode. setDead pays coins, can give an ammo card and kills at
 * once.
 */
using UnityEngine;
using PathologicalGames;

public class HalfHumanMonster : AbstractEnemy, IAttack, IFsm {
	
	#region FSM variables
	private FiniteStateMachine<HalfHumanMonster> m_enemyFSM;
	#endregion
	
	#region GameObject Stuffs
	GameObject ammoObject;
	GameObject ammoResource;
	#endregion
	
    #region stats
	float currentSpeed;
    #endregion
	
	#region Misc
	bool level2SkeletonHyperActive;
	Transform bulletTransform;
    #endregion
	
	#region Life Cycle Methods
	public void hide(){
		this._model.SetActive(false);
	}
	
	public void fsmInit () {
		m_enemyFSM = new FiniteStateMachine<HalfHumanMonster>();
		m_enemyFSM.Configure(this,StateWalkHhm.Instance);
	}
	
	public void show(){
		this._model.SetActive(true);
	}
	
	public void AttackPlayer () {}
	
	public void startRapidFiring () {
		rapidFiring();
	}
	
    public void setDeadBasic(){
        if(dead == false){
            health = 0;
            kill ();
            dead = true;
        }
    }
    
	public void setDead(){
		if(dead == false){
			ShootableWeapon _weapon = Utility.getPlayer().getCurrentShootWeapon() as ShootableWeapon;
			if(_weapon){
				int ammoCount = (int)_weapon.getAmmoCount();
				// With under 2 rounds left, createBasicAmmoCard(2) is called without a roll;
				// otherwise type 2 has a VERY_HIGH chance, and only if that roll fails does type 3
				// get an AVG chance.
				if(ammoCount < 2){
					createBasicAmmoCard(2);
				}else{
					if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.VERY_HIGH)){
					 createBasicAmmoCard(2);	
					}else if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG)){
						createBasicAmmoCard(3);
					}
				}
			}
			health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.HALF_HUMAN_MONSTER);
			// The kill runs at once rather than after a delay; setting dead afterwards still takes
			// effect because Unity destroys objects at the end of the frame.
			this.kill();
			dead = true;
		}
	}
	
	public void walkActionStart () {
		// The walk state entered on creation uses the level 2 speed for any level other than 1,
		// while startWalking uses it at level 2 only in hyper mode.
		if(level == 1){
			_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.HALF_HUMAN_MONSTER,0);
		}else{
			_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.HALF_HUMAN_MONSTER_L2,0);
		}
	}

	void rapidFiring(){
		// Fence shots are skipped entirely in party-type mode, which also means startWalking is
		// not scheduled from here.
		if(_model.gameObject && !Utility.isItPartyTypeMode()){
			Vector2 camSize = Utility.getScreenWidthFromWorldZero();
			_model.rigidbody2D.velocity = Vector2.zero;
			if(_model.transform.position.x < camSize.x/2){
				
				_model.GetComponent<Animator>().SetBool("attack",true);
				createAndThrowBulletFence(0);
			}
			Invoke("startWalking",0.8f);
		}
	}
	
	void startFiring(){
		if(gameObject && _model){
			Vector2 camSize = Utility.getScreenWidthFromWorldZero();
			if(_model.transform.position.x < camSize.x/2){
				float _audioFireTimer = ExtRandom<float>.getRandomNo(0,3);
				// The shot is spawned later by the timer, 0 to 3 seconds from now, so it can
				// happen before or after the startWalking scheduled below.
				vp_Timer.In(_audioFireTimer,createAndThrowBullet);
			}
			Invoke("startWalking",0.8f);
		}
	}
	
	void createAndThrowBulletFence(float angle){
		Vector3 currentGunEndPoint = _model.transform.GetChild(0).transform.position;
		SoundSystem.playSkeletonFireSound();
		bulletTransform = PoolManager.Pools["pooleffects"].Spawn("fireballbig",currentGunEndPoint,Quaternion.identity);
		// angle * 0 makes the vertical speed 0 whatever angle is passed; at the default fixed step
		// of 0.02 seconds the bullet moves left at 8 units per second.
		bulletTransform.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 400, angle * 0, 0);
		// The message goes to the pooled bullet's own components; with DontRequireReceiver, a
		// bullet with no destroyFenceBullet method ignores it.
		bulletTransform.SendMessage("destroyFenceBullet",SendMessageOptions.DontRequireReceiver);
	}
	
	void createAndThrowBullet(){
		if(_model.gameObject){
			_model.GetComponent<Animator>().SetBool("attack",true);
			SoundSystem.playSkeletonFireSound();
			Vector3 currentGunEndPoint = _model.transform.GetChild(0).transform.position;
			if(level == 1){
				bulletTransform = PoolManager.Pools["pooleffects"].Spawn("fireballbig",currentGunEndPoint,Quaternion.identity);
				// At the default fixed step this is 10 units per second to the left with a slight
				// downward drift of 0.02.
				bulletTransform.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 500, -0.02f, 0);
			}else if(level == 2){
				bulletTransform = PoolManager.Pools["pooleffects"].Spawn("fireballbig",currentGunEndPoint,Quaternion.identity);
				// Level 2 fires a pair spread to -0.6 and +0.6 vertically; bulletTransform keeps
				// only the second one.
				bulletTransform.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 500, -0.6f, 0);
				
				bulletTransform = PoolManager.Pools["pooleffects"].Spawn("fireballbig",currentGunEndPoint,Quaternion.identity);
				bulletTransform.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 500, 0.6f, 0);
			}
		}
	}
	
	void startWalking(){
		if(_model.gameObject){
			_model.GetComponent<Animator>().SetBool("attack",false);
			if(level == 1){
				_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.HALF_HUMAN_MONSTER,0);
				float randomWaitTimer = ExtRandom<float>.getRandomNo(7,12);
				Invoke("startFiring",randomWaitTimer);	
			}else if(level == 2){
				_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.HALF_HUMAN_MONSTER,0);
				if(level2SkeletonHyperActive == true){ _model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.HALF_HUMAN_MONSTER_L2,0); }
				float randomWaitTimer = ExtRandom<float>.getRandomNo(5,10);
				Invoke("startFiring",randomWaitTimer);	
			}
		}
	}
	
	public void walkActionStop(){
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void kill () {
	if(_model){
		_model.rigidbody2D.velocity = Vector2.zero;
		Destroy(_model);
		Destroy(_animator);
		Destroy(this.gameObject);}
	}
	
	void Awake(){
	    name = Constants.C_ENEMY.NAMES.HALF_HUMAN_MONSTER;
		dead = false;
		level = Constants.C_MATH.ONE;
		lastEnemyInWave = false;
		level2SkeletonHyperActive = false;
		m_audioSrc = transform.gameObject.AddComponent<AudioSource>();
		_healthManager = this.gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.HALFHUMAN_MONSTER);
		// The scene must contain an object tagged Game with a Game component.
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createHalfHumanMonster);
	}
	
	public void level2AngrymodeOn(){
		// Only sets the flag; the L2 speed takes effect at the next startWalking, and the last
		// enemy in a wave is left unchanged.
		if(level == 2 && lastEnemyInWave == false){
			level2SkeletonHyperActive = true;	
		}
	}
	
	public void OnPauseGame(){
		Debug.Log("me paused");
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
	public void createHalfHumanMonster(NotificationCenter.Notification notification){
		pos = (Vector3) notification.obj;
		level = (int) notification.obj2;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_HALFHUMAN_L1_PREFAB) as GameObject;
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_HALFHUMAN_L2_PREFAB) as GameObject;
		}
		_model = Instantiate(_model,pos,Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		
		fsmInit ();
	}
	
	/// <summary>
	/// Parameter version; it sets the level field but not the pos field.
	/// </summary>
	public void createHalfHumanMonster(Vector3 pos,int level){
		this.level = level;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_HALFHUMAN_L1_PREFAB) as GameObject;
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_HALFHUMAN_L2_PREFAB) as GameObject;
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
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createHalfHumanMonster);
	}
	
}
