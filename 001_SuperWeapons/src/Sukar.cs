/*
 * Drives a Sukar enemy that walks left at the SUKAR speed. Awake registers for the createSukar
 * notification. Either createSukar, which also plays the pig sound, or the direct createSukarM
 * then instantiates the prefab under this object and calls fsmInit, whose walk state starts the
 * movement. setDead pays coins before destroying the enemy; setDeadBasic destroys it without
 * coins.
 */
using UnityEngine;

public class Sukar : AbstractEnemy , IAttack ,IFsm
{
	
	private FiniteStateMachine<Sukar> m_enemyFSM ;

	private GameObject ammoObject;
	private GameObject ammoResource;

	private float currentSpeed;
	
	public Sukar ()
	{
	}
	
	public void hide()
	{
		_model.SetActive(false);
	}
	
	//IFsm
	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<Sukar>();
		m_enemyFSM.Configure(this , StateWalkSukar.Instance);
	}
	
	public void setDeadBasic()
	{
		if (!dead) 
		{
			health = 0;
			
			kill ();
			dead = true;
		}
	}
	
	public void show(){
		_model.SetActive (true);
	}
	
	
	//IAttack
	public void AttackPlayer ()
	{

	}
	
	public void setDead()
	{
		// The dead flag keeps coins from being added twice.
		if (!dead)
		{
			health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.SUKAR);
			
			kill ();
			dead = true;
		}
	}
	
	public void walkActionStart ()
	{
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SUKAR , 0);
	}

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
		name = Constants.C_ENEMY.NAMES.SUKAR;
		dead = false;
		level = 1 ;
		lastEnemyInWave = false;

		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SUKAR_MONSTER);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();

		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createSukar);
	}
	
	public void crossedFTW()
	{
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationList.justCrossedTheLine,this);
	}
	
	private void iAmDead()
	{
		dead = true;
	}
		
	/// <summary>
	/// The level parameter is not used: the same prefab loads for any value, and the class's level
	/// member is not changed.
	/// </summary>
	public void createSukarM ( Vector3 pos , int level = 1 )
	{
		_model = Resources.Load(Constants.C_Paths.ENEMY_SUKAR_PREFAB) as GameObject;
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = this.gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}
	
	public void createSukar(NotificationCenter.Notification notification)
	{
		pos = (Vector3)notification.obj;

		SoundSystem.playPigSound();

		// Only level 1 loads a prefab; the position and level come from obj and obj2 without
		// checks.
		level = (int)notification.obj2;
		if ( level == 1 )
		{
			_model = Resources.Load(Constants.C_Paths.ENEMY_SUKAR_PREFAB) as GameObject;
		}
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
		// Stops this instance from handling later createSukar notifications, so it will not build
		// another model.
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createSukar);
	}
}
