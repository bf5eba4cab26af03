/*
 * A brain zombie enemy whose walking direction follows its wave. Awake loads the brain prefab,
 * adds a HealthManager with ZOMBIE_BRAIN health, finds the Game and subscribes to
 * createZombieBrain. The Vector3 create call puts the clone on the enemies layer, while the
 * notification call sets the zombies sorting layer and object layer. fsmInit starts StateWalkZH,
 * which walks the model away from its start side and stops it on exit.
 */
using UnityEngine;
using PathologicalGames;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class ZombieHippi : AbstractEnemy ,IAttack, IFsm
{
	FiniteStateMachine<ZombieHippi> m_enemyFSM;
	public ZombieHippi()
	{

	}
	
	public void hide()
	{
		_model.SetActive (false);
	}

	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<ZombieHippi> ();
		m_enemyFSM.Configure (this, StateWalkZH.Instance);
	}

	public void show()
	{
		_model.SetActive(true);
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
	public void setDead(object o)
	{
		if (!dead) {
			player _player =  (player)o;
			_model.GetComponent<Animator>().SetBool("dead",true);
			health = 0;
			// Drifts right at 0.5 during the dead animation, half the push the other zombies get,
			// before kill runs 0.1 seconds later.
			_model.rigidbody2D.velocity = new Vector2(0.5f,0);
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.SKELETON);
			Invoke ("kill", 0.1f);
			dead = true;
		}
	}
	public void walkActionStart()
	{
		Debug.Log ("walk");
		// A start direction other than LEFT or RIGHT leaves the velocity unchanged.
		if(getStartFrom() == EnumData.WAVE_DIR.LEFT)
		{
			// Negates the current x scale, e.g. 1 becomes -1, so a second call for a left start
			// flips the sprite back.
			_model.gameObject.transform.localScale = new Vector3( -(_model.gameObject.transform.localScale.x) , _model.gameObject.transform.localScale.y , _model.gameObject.transform.localScale.z );
			// A zombie from the left is turned to face right and walks that way.
			_model.rigidbody2D.velocity = new Vector2 (Constants.C_ENEMY.VELOCITIES.SUKAR, 0);
		}
		else if(getStartFrom() == EnumData.WAVE_DIR.RIGHT)
		{
			_model.rigidbody2D.velocity = new Vector2 (-(Constants.C_ENEMY.VELOCITIES.SUKAR), 0);
		}

		Debug.Log ("dMVaa:" + _model.rigidbody2D.velocity);
	}
	public void walkActionStop()
	{
		Debug.Log ("start stop");
		_model.rigidbody2D.velocity = Vector2.zero;
	}
	
	public void kill()
	{
		
		// After the model is destroyed this check fails, and later kill calls return at once.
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
		_model = Resources.Load (Constants.C_Paths.ZOMBIE_BRAIN_PREFAB) as GameObject;
		dead = false;
		name = Constants.C_ENEMY.NAMES.ZOMBIE_BRAIN;
		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.ZOMBIE_BRAIN);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();
		NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createZombieBrain);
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
	public void createZombieBrain(Vector3 pos,int level=1)
	{
		_model = Instantiate (_model, pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer ("enemies");
		fsmInit ();
	}
	public void createZombieBrain(NotificationCenter.Notification notification)
	{
		pos = (Vector3)notification.obj;
		
		_model = Instantiate (_model, pos, Quaternion.identity) as GameObject;
		_model.transform.position = pos;
		((SpriteRenderer)_model.GetComponent<SpriteRenderer>()).sortingLayerName = "zombies";
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer ("zombies");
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
		NotificationCenter.DefaultCenter.RemoveObserver (this, NotificationList.createZombieBrain);
	}
}
