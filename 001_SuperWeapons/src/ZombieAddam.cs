/*
 * Drives a ZombieAddam enemy. Awake already loads its prefab into _model, so the create methods
 * only instantiate it at the given position, parent it here and call fsmInit, whose walk state
 * activates the model and moves it left. setDead plays the dead animation, lets the body drift
 * right and destroys it 0.1 s later through Invoke.
 */
using UnityEngine;

using DarkTonic.MasterAudio;

public class ZombieAddam : AbstractEnemy , IAttack , IFsm
{
	private FiniteStateMachine<ZombieAddam> m_enemyFSM ;
	
	public ZombieAddam ()
	{
	}
	
	public void closeToPlayerActionStart ()
	{
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void hide()
	{
		_model.SetActive(false);
	}
	
	//IFsm
	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<ZombieAddam>();
		m_enemyFSM.Configure(this , StateWalkZA.Instance);
	}
	
	public void show(){
	}
	
	
	//IAttack
	public void AttackPlayer ()
	{

	}

	private void toDamagedEnemyColor()
	{
		Color c = _model.GetComponent<SpriteRenderer>().color;
		Color newColor = new Color(c.r , c.g , c.b , 120);
		// PingPong over 2 s divided by 2 gives t from 0 to 1 and back. At Time.time 3, PingPong is
		// 1 and t is 0.5, halfway between the current color and the target.
		float t = Mathf.PingPong(Time.time,2.0f)/2;
		_model.GetComponent<SpriteRenderer>().color = Color.Lerp(c, newColor,t);
	
	}
	
	private void toDamagedEnemyColorCancel()
	{
		// Only cancels a pending Invoke of toDamagedEnemyColor; the current color stays as it is.
		CancelInvoke ("toDamagedEnemyColor");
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
	
	/// <summary>
	/// Unlike kill, this delays destruction by 0.1 s so the dead animation can start, with a 0.3
	/// units/s drift to the right. dead is set at once, so further calls are ignored.
	/// </summary>
	public void setDead(object o)
	{
		if (!dead)
		{
			player p = (player)o;
			_model.GetComponent<Animator>().SetBool("dead",true);
			health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.SKELETON);
			_model.rigidbody2D.velocity = new Vector2 (0.3f, 0);
			Invoke ("kill",0.1f);
			dead = true;
		}
	}
	
	public void awayFromEnemyActionStart ()
	{
		_model.SetActive (true);

		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SUKAR , 0);
	}
	
	public void walkAwayActionStart ()
	{
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SUKAR , 0);
	}
	
	public void awayFromEnemyActionStop ()
	{
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void changeStateToWalkAway()
	{
	}

	/// <summary>
	/// Checks _model itself; once the model is destroyed the check is false and later calls do
	/// nothing.
	/// </summary>
	public void kill()
	{
		if(_model) {
			_model.rigidbody2D.velocity = Vector2.zero;
			Destroy (_model);
			Destroy (_animator);
			Destroy (this.gameObject);
		}
	}
	
	private void Awake()
	{
		// Only the prefab reference is stored here; the create methods replace it with the spawned
		// instance.
		_model = Resources.Load(Constants.C_Paths.ZOMBIE_ADDAM_PREFAB) as GameObject;
		dead = false;
		name = Constants.C_ENEMY.NAMES.ZOMBIE_ADAM;

		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.ZOMBIE_ADAM);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();

		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createZombieAddam);
	}
	
	public void crossedFTW()
	{
		NotificationCenter.DefaultCenter.PostNotification(this,NotificationList.justCrossedTheLine,this);
	}
	
	private void iAmDead()
	{
		dead = true;
	}
		
	// Use this for initialization
	void Start ()
	{
	}
	
	/// <summary>
	/// The level parameter is unused. Unlike the notification overload, this one leaves the sprite
	/// sorting layer as it is in the prefab.
	/// </summary>
	public void createZombieAddam ( Vector3 pos , int level = 1 )
	{
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = this.gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}
	
	public void createZombieAddam(NotificationCenter.Notification notification)
	{
		pos = (Vector3)notification.obj;
		_model = Instantiate(_model,pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		// Puts the sprite on the enemies sorting layer so it draws with that group.
		_model.GetComponent<SpriteRenderer>().sortingLayerName = "enemies";
		_model.transform.parent = this.gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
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
		// Stops this instance from reacting to later createZombieAddam notifications.
		NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createZombieAddam);
	}
}
