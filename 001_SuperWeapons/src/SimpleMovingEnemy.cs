/*
 * Drives a skeleton enemy: it builds its visible model from a level-specific prefab, walks it
 * left, stops it now and then to throw a pooled fireball, and on death may drop ammo cards and
 * pays coins. Awake registers the object for the createSkeleton notification. A create method then
 * instantiates the model under this object and calls fsmInit, whose walk state sets the leftward
 * velocity. Firing runs as an Invoke loop: Start, on a Chance(3,5) roll, schedules startFiring;
 * startFiring halts and schedules startWalking 0.8 s later; startWalking resumes walking and
 * schedules the next startFiring. stuck cancels both pending calls, and kill destroys the model
 * and this object.
 */
using UnityEngine;

public class SimpleMovingEnemy : AbstractEnemy , IAttack , IFsm
{
	private FiniteStateMachine<SimpleMovingEnemy> m_enemyFSM ;
	private float currentSpeed;
	/// <summary>
	/// Set only by level2AngrymodeOn; at level 2 it makes startWalking use the SKELETON_L3 speed
	/// instead of SKELETON_L2.
	/// </summary>
	private bool level2SkeletonHyperActive;
	private bool _tutOn;
	/// <summary>
	/// When set through setIsTutMonster, setDead takes the tutorial branch and skips the ammo-based
	/// drop rules.
	/// </summary>
	private bool isTutMonster;

	/// <summary>
	/// Holds the fireball spawned most recently; each throw overwrites it.
	/// </summary>
	private Transform bulletTransform;

	public SimpleMovingEnemy ()
	{
	}
	
	public void hide()
	{
		_model.SetActive(false);
	}
	
	//IFsm
	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<SimpleMovingEnemy>();
		// The walk state's Enter calls walkActionStart, which sets the velocity of _model, so
		// _model must already be instantiated when this runs.
		m_enemyFSM.Configure(this , StateWalkSme.Instance);
	}
	
	public void show(){
		_model.SetActive (true);
	}
	
	
	//IAttack
	public void AttackPlayer ()
	{
	}
	
	public void setDeadBasic()
	{
		// The dead flag keeps a second call from running kill again; unlike setDead, this gives no
		// coins or drops.
		if (!dead) 
		{
			health = 0;
			
			kill ();
			dead = true;
		}
	}
	
	public void setIsTutMonster(bool val)
	{
		isTutMonster = val;
	}
	
	/// <summary>
	/// Drops and coins are granted before kill, and dead is set last, so repeated calls do nothing.
	/// </summary>
	public void setDead()
	{
		bool isTutorialNow = false;
		if (!dead)
		{
			// A tutorial skeleton yields one ammo card, may schedule startFiring on a Chance(3,5)
			// roll, and passes its model position to monsterTutOver.
			if (isTutMonster)
			{
				isTutorialNow = true;
				createBasicAmmoCard(1);
				if(ExtRandom<int>.Chance(3,5))
				{
					int ranTime = ExtRandom<int>.getRandomNo(5,10);
					Invoke("startFiring",ranTime);
				}
				Utility.getGame().monsterTutOver(_model.transform.position);
			}

			ShootableWeapon ws = Utility.getPlayer().getCurrentShootWeapon();
			int weaponCount = Utility.getPlayer().getWeaponCount();
			// Needs a current shootable weapon. Example: with 1 round left and only one weapon, a
			// card drops whether or not the VERY_HIGH roll succeeds; with 5 rounds left only the
			// AVG roll can give one.
			if(ws && !isTutorialNow)
			{
				int ammoLeft = (int)ws.getAmmoCount();
				if(ammoLeft < 2)
				{
					// up the probability if no ammo left for current weapon change
					if(ExtRandom<int>.Chance((int)Constants.C_GENERIC_PROBABILITIES.VERY_HIGH,100))
					{
						createBasicAmmoCard(1);
					}
					else if(weaponCount == 1) /// 100 % prob. if only one weapon is Left .
					{
						createBasicAmmoCard(1);
					}
				}
				else 
				{
					///very less probability if ammo remains
					if(ExtRandom<int>.Chance((int)Constants.C_GENERIC_PROBABILITIES.AVG,100))
					{
						createBasicAmmoCard(1);
					}
				}
			}
			health = 0;
			addCoinsToBag (Constants.C_ENEMY.COIN_VALUE.SKELETON);
			
			kill ();
			dead = true;
		}
	}
	
	public void walkActionStart ()
	{
		// Uses the SKELETON constant at every level; startWalking picks level-specific speeds
		// instead.
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SKELETON , 0);
	}
	
	public void startRapidFiring()
	{
		rapidFiring ();
	}
	
	/// <summary>
	/// Same as startFiring except that it throws the fence bullet; the walk resumes 0.8 s later
	/// even when no shot was fired.
	/// </summary>
	private void rapidFiring()
	{
		// The model check is false once the model is destroyed, and party-type modes never fire
		// here.
		if(_model.gameObject && !Utility.isItPartyTypeMode())
		{
			Vector2 screenVector = Utility.getScreenWidthFromWorldZero();
			_model.rigidbody2D.velocity = Vector2.zero;
			// Fires only while the model is in the left half of the width returned by
			// getScreenWidthFromWorldZero; further right it only pauses.
			if(_model.transform.position.x < screenVector.x/2)
			{
				_model.GetComponent<Animator>().SetBool("skeletonattack",true);
				createAndThrowBulletFence(0);
			}
			Invoke("startWalking",0.8f);
		}
	}

	private void startFiring()
	{
		if(_model.gameObject && !Utility.isItPartyTypeMode())
		{
			Vector2 screenVector = Utility.getScreenWidthFromWorldZero();
			_model.rigidbody2D.velocity = Vector2.zero;
			if(_model.transform.position.x < screenVector.x/2)
			{
				_model.GetComponent<Animator>().SetBool("skeletonattack",true);
				createAndThrowBullet(0);
			}
			Invoke("startWalking",0.8f);
		}
	}
	
	/// <summary>
	/// Spawns from the pooleffects pool at the model's first child. Vertical speed is zero for any
	/// angle, and at levels other than 1 and 2 the spawned bullet's velocity is not set here.
	/// </summary>
	private void createAndThrowBulletFence(float angle)
	{
		SoundSystem.playSkeletonFireSound();
		Transform c_f = _model.transform.GetChild(0).transform;
		Vector3 bulletPos = new Vector3 (c_f.position.x , c_f.position.y , 0);
		bulletTransform = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fireballsmall",bulletPos , Quaternion.identity);
		if ( level == 1 )
		{
			// Speed scales with the fixed time step: 200 × 0.02 = 4 units/s leftwards.
			bulletTransform.rigidbody2D.velocity = new Vector3( -Time.fixedDeltaTime*200 , angle*0 , 0) ;
		}
		else if ( level == 2 )
		{
			// 250 × 0.02 = 5 units/s leftwards.
			bulletTransform.rigidbody2D.velocity = new Vector3(-Time.fixedDeltaTime*250 , angle*0 , 0);
		}
		// DontRequireReceiver lets the message pass silently if the bullet has no
		// destroyFenceBullet handler.
		bulletTransform.SendMessage("destroyFenceBullet",SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Unlike the fence bullet, the speed here does not depend on level.
	/// </summary>
	private void createAndThrowBullet(float angle)
	{
		SoundSystem.playSkeletonFireSound();
		Transform c_f = _model.transform.GetChild(0).transform;
		Vector3 bulletPos = new Vector3 (c_f.position.x , c_f.position.y , 0);
		bulletTransform = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("fireballsmall",bulletPos , Quaternion.identity);
		// -300 × 0.02 = -6 units/s on x; an angle of 0 gives no vertical speed.
		bulletTransform.rigidbody2D.velocity = new Vector3( -Time.fixedDeltaTime*300 , angle*0.03f , 0) ;
	}
	
	/// <summary>
	/// Cancelling both pending calls ends the scheduled fire/walk loop and leaves the skeleton
	/// halted in its stuck animation.
	/// </summary>
	public void stuck()
	{
		if(_model.gameObject)
		{
			_model.GetComponent<Animator>().SetBool("skeletonattack",false);
			_model.GetComponent<Animator>().SetBool("stuck",true);
			_model.rigidbody2D.velocity = Vector2.zero;
			CancelInvoke("startFiring");
			CancelInvoke("startWalking");
		}
	}
	
	/// <summary>
	/// Closes the loop started by startFiring. Level 1 waits getRandomNo(7,12) seconds before the
	/// next shot and level 2 waits getRandomNo(5,10); other levels neither move nor reschedule.
	/// </summary>
	private void startWalking()
	{
		if(_model.gameObject)
		{
			_model.GetComponent<Animator>().SetBool("skeletonattack",false);
			if( level == 1)
			{
				_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SKELETON , 0);
				int ranTime = ExtRandom<int>.getRandomNo(7,12);
				Invoke("startFiring",ranTime);
			}
			else if( level == 2)
			{
				_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SKELETON_L2, 0);
				
				if(level2SkeletonHyperActive)
				{
					// Overrides the level 2 speed set just above.
					_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SKELETON_L3, 0);
				}
				
				int ranTime = ExtRandom<int>.getRandomNo(5,10);
				Invoke("startFiring",ranTime);
			}
		}
	}
	
	public void walkActionStop()
	{
		_model.rigidbody2D.velocity = Vector2.zero;
	}

	/// <summary>
	/// Once the model has been destroyed the model check is false, so later calls do nothing.
	/// </summary>
	public void kill()
	{
		if(_model.gameObject) {
			_model.rigidbody2D.velocity = Vector2.zero;
			Destroy (_model);
			Destroy (_animator);
			Destroy (this.gameObject);
		}
	}
	
	private void Awake()
	{
		// These are the defaults before any create call; startWalking and the bullet speed use
		// level 1 until a create call changes it.
		name = Constants.C_ENEMY.NAMES.SKELETON;
		dead = false;
		rapidFireCount = 0;
		level = 1 ;
		lastEnemyInWave = false;
		level2SkeletonHyperActive = false;
		gameMode = Utility.getDataSave().getGameMode();

		m_audioSrc = gameObject.AddComponent<AudioSource>();
		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SKELETON);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();

		// Subscribes to createSkeleton notifications until removeObserverForCreatingIt is called.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createSkeleton);
	}

	public void level2AngrymodeOn()
	{
		// Only level 2 reacts. It fires at once and, unless this is the last enemy in the wave,
		// the faster L3 speed applies from the next startWalking, 0.8 s later.
		if(level == 2)
		{
			SoundSystem.playAngryModeSound();
			startFiring();
			if(!lastEnemyInWave)
			{
				level2SkeletonHyperActive = true;
			}
		}
	}
	
	public void crossedFTW()
	{
		// Posts justCrossedTheLine with this enemy as both sender and payload.
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationList.justCrossedTheLine,this);
	}
	
	private void iAmDead()
	{
		dead = true;
	}
	
	public void gamePausedGO()
	{
	}
	
	// Use this for initialization
	private void Start ()
	{ 
		if(ExtRandom<int>.Chance(3,5))
		{
			int ranTime = ExtRandom<int>.getRandomNo(5,10);
			Invoke("startFiring",ranTime);
		}
	}

	/// <summary>
	/// The notification carries the spawn position in obj and the level in obj2; both are cast
	/// without checks.
	/// </summary>
	public void createSkeleton(NotificationCenter.Notification notification)
	{
		_tutOn = Utility.getGame().isMonsterTutOver();
		
		pos = (Vector3)notification.obj;
		level = (int)notification.obj2;
		if ( level == 1 )
		{
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SKELETON);
			_model = Resources.Load(Constants.C_Paths.ENEMY_SKELETON_PREFAB) as GameObject;
			name = Constants.C_ENEMY.NAMES.SKELETON;
		}
		else if ( level == 2 )
		{
			_model = Resources.Load(Constants.C_Paths.ENEMY_SKELETON_L2_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SKELETONL2);
			name = Constants.C_ENEMY.NAMES.SKELETONL2;
		}
		// Instantiate replaces the prefab reference in _model with the new instance, which is then
		// parented under this object.
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = this.gameObject.transform;
		// Sets the layer of this object, not of the instantiated model.
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}

	/// <summary>
	/// pos and level here are the parameters, so the class's own pos and level members keep their
	/// earlier values.
	/// </summary>
	public void createSkeleton(Vector3 pos , int level)
	{
		if ( level == 1 )
		{
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SKELETON);
			_model = Resources.Load(Constants.C_Paths.ENEMY_SKELETON_PREFAB) as GameObject;
			name = Constants.C_ENEMY.NAMES.SKELETON;
		}
		else if ( level == 2 )
		{
			_model = Resources.Load(Constants.C_Paths.ENEMY_SKELETON_L2_PREFAB) as GameObject;
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SKELETONL2);
			name = Constants.C_ENEMY.NAMES.SKELETONL2;
		}
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = this.gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}
	/// <summary>
	/// Always uses level 1 and keeps the health set in Awake.
	/// </summary>
	public void createSkeletonTut(Vector3 pos)
	{
		level = 1;
		_model = Resources.Load(Constants.C_Paths.ENEMY_SKELETON_PREFAB) as GameObject;
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = this.gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}

	private void PlayAnimation ()
	{

	}
	
	public void setWaveNo(int _w)
	{
		m_waveNo = _w;
	}
	
	public void removeObserverForCreatingIt()
	{
		// After removal, later createSkeleton notifications no longer reach this instance.
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createSkeleton);
	}
}
