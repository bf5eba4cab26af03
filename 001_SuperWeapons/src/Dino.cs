/*
 * Runs a dino enemy whose visible model is a child prefab, instantiated by createDino either from
 * a notification registered in Awake or from a direct call, with level 1 or 2 picking the prefab.
 * createDino starts the FSM in the walk state, which sets the leftward velocity. Start then begins
 * a timed loop: startFiring halts the model and shoots when it is far enough left, and
 * startWalking resumes 0.8 seconds later and schedules the next startFiring after a random wait.
 * setDead pays coins, may drop an ammo card and kills shortly after; the dead flag keeps that from
 * happening twice.
 */
using UnityEngine;
using PathologicalGames;

public class Dino : AbstractEnemy, IAttack, IFsm {
	#region FSM variables
	private FiniteStateMachine<Dino> m_enemyFSM;
	#endregion

	#region GameObject Stuffs
	GameObject ammoObject;
	GameObject ammoResource;
	#endregion
	
    #region stats
	float currentSpeed;
    #endregion
	
	#region Life Cycle Methods
	public void hide(){
		this._model.SetActive(false);
	}
	
	public void fsmInit () {
		m_enemyFSM = new FiniteStateMachine<Dino>();
		m_enemyFSM.Configure(this,StateWalkDino.Instance);
	}
	
	public void show(){
		this._model.SetActive(true);
	}
	
	public void AttackPlayer () {}
	
    /// <summary>
    /// Kills at once with no coins or ammo card; the dead check makes repeat calls do nothing.
    /// </summary>
    public void setDeadBasic(){
        if(dead == false){
            this.health = 0;
            kill ();
            dead = true;
        }
    }
    
	public void setDead(){
		if(dead == false){
			ShootableWeapon _weapon = Utility.getPlayer().getCurrentShootWeapon() as ShootableWeapon;
			if(_weapon){
				int ammoCount = (int)_weapon.getAmmoCount();
				// The drop chance depends on the player's ammo: below 2 it uses the AVG
				// probability, otherwise LOW; for example a weapon with 1 round left rolls AVG.
				if(ammoCount < 2){
					if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.AVG)){
						createBasicAmmoCard(Constants.C_PICKUPS.WEAPON_DOUBLE_BARREL.TYPEID);
					}
				}else{
					if(ExtRandom<int>.Chance(Constants.C_GENERIC_PROBABILITIES.LOW)){
						createBasicAmmoCard(Constants.C_PICKUPS.WEAPON_DOUBLE_BARREL.TYPEID);
					}
				}
			}
			this.health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.DINO);
			// Destruction is delayed 0.07 seconds, while dead is set at once so a second hit in
			// that window is ignored.
			Invoke("kill",0.07f);
			dead = true;
		}
	}
	
	public void walkActionStart () {
		_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.SKELETON,0);
	}

	void startFiring(){
		if(_model){
			Vector2 camSize = Utility.getScreenWidthFromWorldZero();
			_model.rigidbody2D.velocity = Vector2.zero;
			// Fires only left of half the x value from getScreenWidthFromWorldZero; if that is 10,
			// the model must be below x = 5. Otherwise it just pauses and walks on.
			if(_model.transform.position.x < camSize.x/2){
				
				_model.GetComponent<Animator>().SetBool("dinoattack",true);
				createAndThrowBullet(0);
			}
			Invoke("startWalking",0.8f);
		}
	}
	
	void createAndThrowBullet(float angle){
        ammoObject = ammoResource;
		SoundSystem.playSkeletonFireSound();
		Vector3 currentGunEndPoint = _model.transform.GetChild(0).transform.position;
		// Levels other than 1 and 2 spawn no bullet.
		if(level == 1){
			Transform _bullet = PoolManager.Pools["pooleffects"].Spawn("fireballsmall",currentGunEndPoint,Quaternion.identity);
			// Horizontal speed is scaled by the fixed time step, so bullet speed does not change
			// with frame rate. With angle 0 the vertical part is 0.
			_bullet.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 440, (angle) * 0.2f, 0);
		}else if(level == 2){
			Transform _bullet = PoolManager.Pools["pooleffects"].Spawn("fireballsmall",currentGunEndPoint,Quaternion.identity);
			// With the default fixed step of 0.02 seconds, level 2 bullets travel at 7 units per
			// second against 8.8 for level 1; with angle 0 both level 2 bullets get no vertical
			// speed and overlap.
			_bullet.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 350, (angle) * 0.2f, 0);
			
			Transform _bullet2 = PoolManager.Pools["pooleffects"].Spawn("fireballsmall",currentGunEndPoint,Quaternion.identity);
			_bullet2.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime * 350, (angle) * 1.5f, 0);
		}
	}
	
	void startWalking(){
		_model.GetComponent<Animator>().SetBool("dinoattack",false);
		if(level == 1){
			_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.DINO,0);
			// Level 1 waits 7 to 12 seconds before firing again and level 2 waits 6 to 10, which
			// keeps the startFiring/startWalking loop going.
			float randomWaitTimer = ExtRandom<float>.getRandomNo(7,12);
			Invoke("startFiring",randomWaitTimer);	
		}else if(level == 2){
			_model.rigidbody2D.velocity = new Vector2(-Constants.C_ENEMY.VELOCITIES.DINO_L2,0);
			float randomWaitTimer = ExtRandom<float>.getRandomNo(6,10);
			Invoke("startFiring",randomWaitTimer);	
		}
	}
	
	public void walkActionStop(){
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void kill () {
	if(gameObject && _model.gameObject){
		_model.rigidbody2D.velocity = Vector2.zero;
		Destroy(_model);
		Destroy(_animator);
		Destroy(this.gameObject);}
	}
	
	void Awake(){
	    name = Constants.C_ENEMY.NAMES.DINO;
		dead = false;
		level = Constants.C_MATH.ONE;
		lastEnemyInWave = false;
		_healthManager = this.gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.DINO);
		_game = Utility.getGame();
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createDino);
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
	public void createDino(NotificationCenter.Notification notification){
		pos = (Vector3) notification.obj;
		level = (int) notification.obj2;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_DINO_L1_PREFAB) as GameObject;
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_DINO_L2_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.DINO);
			this.name = Constants.C_ENEMY.NAMES.DINOL2;
			
		}
		

		_model = Instantiate(_model,pos,Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		
		// The walk state's Enter calls walkActionStart, so the model starts moving as soon as it
		// is created.
		fsmInit ();
	}
	
	/// <summary>
	/// Same setup as the notification version, but takes the position and level directly; it sets
	/// the level field but not the pos field.
	/// </summary>
	public void createDino(Vector3 pos,int level){
		this.level = level;
		if(level == 1){
			_model = Resources.Load(Constants.C_Paths.ENEMY_DINO_L1_PREFAB) as GameObject;
		} else if(level == 2){
			_model = Resources.Load(Constants.C_Paths.ENEMY_DINO_L2_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.DINO);
			this.name = Constants.C_ENEMY.NAMES.DINOL2;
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
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createDino);
	}
}
