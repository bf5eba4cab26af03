/*
 * A girl zombie enemy built like the other zombies. Awake loads its prefab, adds a HealthManager
 * seeded with ZOMBIE_GIRL health, finds the Game and subscribes to the createZombieGirl
 * notification. A create call clones the prefab at a position under this object on the enemies
 * layer and starts StateWalkZG, whose Enter shows the model and moves it left. setDead and
 * setDeadBasic both check dead first, so each death is processed once.
 */
using UnityEngine;
using PathologicalGames;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class ZombieGirl : AbstractEnemy ,IAttack, IFsm
{
	
	FiniteStateMachine<ZombieGirl> m_enemyFSM;
	public ZombieGirl()
	{

	}
	public void hookInEnemy(object obj)
	{
		Debug.Log ("hooked");
		GameObject take = (GameObject)obj;
		Destroy (take.gameObject);
	}
	public void closeToPlayerActionStart()
	{
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	public void hide()
	{
		_model.SetActive (false);
	}

	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<ZombieGirl> ();
		// Each call builds a new machine and replaces the previous one.
		m_enemyFSM.Configure (this, StateWalkZG.Instance);
	}

	public void setDeadBasic()
	{
		if (!dead) {
			health = 0;
			kill();
			dead = true;
		}
	}
	public void AttackPlayer()
	{

	}
	private void toDamagedEnemyColor()
	{
		Color originalColor = _model.GetComponent<SpriteRenderer>().color;
		Color toColor = new Color (originalColor.r, originalColor.g, originalColor.b, 120);
		// The lerp factor cycles 0 to 1 and back over four seconds, e.g. 0.5 at time 1 or at time
		// 3.
		float toColorX = Mathf.PingPong (Time.time, 2) / 2;
		_model.GetComponent<SpriteRenderer>().color = Color.Lerp (originalColor, toColor, toColorX);
	}
	private void toDamagedEnemyColorCancel()
	{
		CancelInvoke ("toDamagedEnemyColor");
	}
	public void setDead(object o)
	{
		if (!dead) {
			player _player =  (player)o;
			_model.GetComponent<Animator>().SetBool("dead",true);
			_model.rigidbody2D.velocity = new Vector2(1,0);
			health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.SKELETON);
			// Velocity (1,0) pushes the body right during the dead animation until kill zeroes it
			// 0.1 seconds later.
			Invoke ("kill", 0.1f);
			dead = true;
		}
	}
	public void awayFromEnemyActionStart()
	{
		_model.SetActive (true);
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SUKAR, 0);
	}
	public void walkAwayActionStart()
	{
		_model.rigidbody2D.velocity = new Vector2 (-Constants.C_ENEMY.VELOCITIES.SUKAR, 0);
	}

	public void awayFromEnemyActionStop()
	{
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	public void changeStateToWalkAway()
	{
	}

	public void kill()
	{

		if(_model)
		{
			// Zeroing first stops motion, since Unity applies Destroy only at the end of the
			// frame.
			_model.rigidbody2D.velocity = Vector2.zero;
			Destroy(_model);
			Destroy(_animator);
			Destroy(gameObject);
		}
	}
	private void Awake()
	{
		// The prefab asset sits here until createZombieGirl swaps in the spawned clone, which all
		// later calls then target.
		_model = Resources.Load (Constants.C_Paths.ZOMBIE_GIRL_PREFAB) as GameObject;
		dead = false;
		name = Constants.C_ENEMY.NAMES.ZOMBIE_GIRL;
		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.ZOMBIE_GIRL);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createZombieGirl);
	}
	public void crossedFTW()
	{
		NotificationCenter.DefaultCenter.PostNotification (this, NotificationList.justCrossedTheLine, this, null);
	}
	private void iAmDead()
	{
		dead = true;
	}
	private void Start ()
	{
	
	}
	public void createZombieGirl(Vector3 pos,int level=1)
	{
		_model = Instantiate (_model, pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer ("enemies");
		fsmInit ();
	}
	public void createZombieGirl(NotificationCenter.Notification notification)
	{
		// Casting notification.obj to Vector3 unboxes it; a payload of any other type throws
		// InvalidCastException.
		pos = (Vector3)notification.obj;
		
		_model = Instantiate (_model, pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer ("enemies");
		
		fsmInit ();
	}
	private void Update()
	{
	
	}
	private void PlayAnimation()
	{

	}
	public void setWaveNo(int _w)
	{
		m_waveNo = _w;
	}
	public void removeObserverForCreatingIt()
	{
		NotificationCenter.DefaultCenter.RemoveObserver (this, NotificationList.createZombieGirl);
	}
}
