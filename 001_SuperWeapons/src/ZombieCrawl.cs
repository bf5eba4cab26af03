/*
 * A crawling zombie enemy, with the walk state for ZombieHippi kept alongside it. Awake loads the
 * prefab, attaches a HealthManager with this enemy's starting health, finds the Game and
 * subscribes to a create notification. createZombieBandage then clones the prefab at a given
 * position under this object, puts it on the enemies layer and starts the state machine in
 * StateWalkZC. setDead animates, pays coins and kills after 0.1 seconds, while setDeadBasic kills
 * at once; the dead flag lets only the first of them act.
 */
using UnityEngine;
using PathologicalGames;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class ZombieCrawl : AbstractEnemy ,IAttack, IFsm
{
	
	FiniteStateMachine<ZombieCrawl> m_enemyFSM;
	public ZombieCrawl()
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
		m_enemyFSM = new FiniteStateMachine<ZombieCrawl> ();
		m_enemyFSM.Configure (this, StateWalkZC.Instance);
	}

	public void show()
	{
	}
	public void AttackPlayer()
	{
		
	}
	public void setDeadBasic()
	{
		if (!dead) {
			health = 0;
			kill();
			dead = true;
		}
	}
	private void toDamagedEnemyColor()
	{
		Color originalColor = _model.GetComponent<SpriteRenderer>().color;
		Color toColor = new Color (originalColor.r, originalColor.g, originalColor.b, 120);
		// PingPong(time, 2) / 2 sweeps from 0 to 1 and back over four seconds; at time 3 it gives
		// 1 / 2 = 0.5.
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
			health = 0;
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.SKELETON);
			_model.rigidbody2D.velocity = new Vector2(1,0);
			// kill is deferred 0.1 seconds, and dead is already true in the gap, so further death
			// calls do nothing.
			Invoke ("kill", 0.1f);
			dead = true;
		}
	}
	public void awayFromEnemyActionStart()
	{
		_model.SetActive (true);
		// Reactivates the model in case hide turned it off, then sends it left at the SUKAR speed.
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

		// Once _model has been destroyed this check fails, so repeated kill calls do nothing.
		if(_model)
		{
			_model.rigidbody2D.velocity = Vector2.zero;
			Destroy(_model);
			Destroy(_animator);
			Destroy(gameObject);
		}
	}
	private void Awake()
	{
		// _model holds the prefab asset until a create call replaces it with the spawned clone.
		_model = Resources.Load (Constants.C_Paths.ZOMBIE_BANDAGE_PREFAB) as GameObject;
		dead = false;
		name = Constants.C_ENEMY.NAMES.ZOMBIE_CRAWL;
		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.ZOMBIE_BANDAGE);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();
		// The subscription lasts until removeObserverForCreatingIt is called.
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createZombieBandage);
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
	public void createZombieBandage(Vector3 pos,int level=1)
	{
		_model = Instantiate (_model, pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer ("enemies");
		fsmInit ();
	}
	public void createZombieBandage(NotificationCenter.Notification notification)
	{
		// The payload must be a boxed Vector3; any other type throws InvalidCastException at this
		// cast.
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
		NotificationCenter.DefaultCenter.RemoveObserver (this, NotificationList.createZombieBandage);
	}
}

/// <summary>
/// Singleton walk state for ZombieHippi: Enter starts it walking according to its wave direction,
/// and Exit zeroes its velocity.
/// </summary>
public sealed class StateWalkZH : FSMState<ZombieHippi> {
	
	private static readonly StateWalkZH instance = new StateWalkZH();
	
	private StateWalkZH() {}
	static StateWalkZH()
	{
	}
	public static StateWalkZH Instance
	{
		get{return instance;}
	}
	
	public override void Enter(ZombieHippi m)
	{
		m.walkActionStart();
	}
	public override void Execute(ZombieHippi m)
	{
	}
	
	public override void Exit(ZombieHippi m)
	{
		m.walkActionStop();
	}
}
