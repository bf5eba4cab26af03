/*
 * Drives a slime enemy that walks left at the SLIME speed. Awake registers for the createSlime
 * notification, createSlime instantiates the level 1 prefab under this object, and fsmInit enters
 * the walk state, whose Enter starts the movement. setDead pays coins and destroys it;
 * setDeadBasic destroys it without coins.
 */
using UnityEngine;

public class Slime : AbstractEnemy , IAttack , IFsm
{
	
	private FiniteStateMachine<Slime> m_enemyFSM ;

	private GameObject ammoObject;
	private GameObject ammoResource;

	private float currentSpeed;
	
	public Slime ()
	{
	}
	
	public void hide()
	{
		_model.SetActive(false);
	}
	
	//IFsm
	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<Slime>();
		// StateWalkSlime has no Exit action, so leaving the walk state does not stop the slime.
		m_enemyFSM.Configure(this , StateWalkSlime.Instance);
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
		// The dead flag makes repeated calls pay coins only once.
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
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SLIME , 0);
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
		name = Constants.C_ENEMY.NAMES.SLIME;
		dead = false;
		level = 1 ;
		lastEnemyInWave = false;

		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.SLIME_MONSTER);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();

		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createSlime);
	}
	
	public void crossedFTW()
	{
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationList.justCrossedTheLine,this);
	}
	
	private void iAmDead()
	{
		dead = true;
	}
	
	public void createSlime(NotificationCenter.Notification notification)
	{
		pos = (Vector3)notification.obj;
		// Only level 1 loads a prefab; the notification's position and level are cast without
		// checks.
		level = (int)notification.obj2;
		if ( level == 1 )
		{
			_model = Resources.Load(Constants.C_Paths.ENEMY_SLIME_PREFAB) as GameObject;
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
		// Stops this instance from reacting to later createSlime notifications.
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createSlime);
	}
}
