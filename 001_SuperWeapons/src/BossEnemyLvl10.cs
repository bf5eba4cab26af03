/*
 * Level-10 boss. It registers in Awake for the createBossL10 notification and builds its model
 * when that notification arrives. It then starts a state machine in the move state. Moving tweens
 * the model up and down between two heights, and each finished leg starts the next one. Every leg
 * also schedules a switch to the attack state 10 to 15 seconds later. The attack state pauses the
 * tween, fires a bolt at the player's height, and resumes movement two seconds later. setDead
 * plays death effects, pays coins and destroys the boss shortly afterwards.
 */
using UnityEngine;
public class BossEnemyLvl10 : AbstractEnemy {

	private FiniteStateMachine<BossEnemyLvl10> m_enemyFSM;
	private GameObject ammoObject;
	private GameObject ammoResource;
	private Vector2 instPos;
	private bool alternateFlag;
	private float pos1;
	private float pos2;
	private int stateChangeTime;
	private float attackPosY;

	void Start()
	{
		stateChangeTime = 0;
	}

	/// <summary>
	/// Called from createBossL10 after _model exists, because the move and attack states act on the
	/// model.
	/// </summary>
	public void fsmInit()
	{
		m_enemyFSM = new FiniteStateMachine<BossEnemyLvl10>();
		m_enemyFSM.Configure(this,State_L10Boss_Move.Instance);
	}

	public void AttackPlayer()
	{
	}

	void attackPE()
	{
		// For example, if the screen width were 20 and PLAYER_STARTING_X were 4, the bolt would
		// appear at x = -10 + 5 = -5. Its y is the player's height captured when the attack began.
		Vector3 obj_pos = new Vector3(-instPos.x/2 + instPos.x/ Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X , attackPosY,0);			
		PathologicalGames.PoolManager.Pools["pooleffects"].Spawn
			("bossl10_bolt", obj_pos, Quaternion.AngleAxis(90,transform.right));	
		SoundSystem.playBossL10BombSound();
	}

	public void attack()
	{
		// The attack only happens while a movement tween is running. The player's y is captured
		// now, so the bolt one second later lands where the player was, not where the player is.
		if(Holoville.HOTween.HOTween.IsTweening(_model.transform))
		{
			attackPosY = Utility.getPlayer().transform.position.y;
			Invoke("attackPE",1);
			Holoville.HOTween.HOTween.Pause(_model.transform);
			_model.GetComponent<Animator>().SetBool("attack",true);
		}
		// Scheduled even when no attack took place, so the animator flag is always cleared.
		Invoke("backToMoveState",2f);
	}

	void backToMoveState()
	{
		if(!Holoville.HOTween.HOTween.IsTweening(_model.transform))
		{
			Holoville.HOTween.HOTween.Play(_model.transform);
		}
		_model.GetComponent<Animator>().SetBool("attack",false);
	}
	void movementComplete()
	{
		move();
	}
	void changeStateToAttack()
	{
		m_enemyFSM.ChangeState(State_L10Boss_Attack.Instance);

	}
	/// <summary>
	/// Every leg schedules its own attack switch. With 8-second legs and a 10 to 15 second timer,
	/// more than one switch can be pending at the same time.
	/// </summary>
	public void move()
	{
		stateChangeTime = ExtRandom<int>.getRandomNo(10,15);	
		Invoke("changeStateToAttack",stateChangeTime);
		float time = 8.0f;
		if(alternateFlag)
		{
			Holoville.HOTween.HOTween.To(_model.transform, time, new Holoville.HOTween.TweenParms().Prop("position", new Vector3(_model.transform.position.x , 
	                                               pos1, 1)).Ease(Holoville.HOTween.EaseType.Linear).OnComplete(movementComplete));
		}
		else
		{

			Holoville.HOTween.HOTween.To(_model.transform, time, new Holoville.HOTween.TweenParms().Prop("position", new Vector3(_model.transform.position.x , 
			                                                                                                                pos2, 1)).Ease(Holoville.HOTween.EaseType.Linear).OnComplete(movementComplete));
		}
		alternateFlag = !alternateFlag;
	}

	public void stop()
	{

	}

	public void setDead()
	{
		// The dead flag ensures the effects and coin payout happen only once.
		if(!dead)
		{
			health = 0;
			SoundSystem.playBossL10PESound();
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn
				("bossdeathpe",_model.transform.position,Quaternion.identity);
			
			addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.BOSSL1);
			Invoke("kill",0.1f);
			dead = true;
		}
	}
	public void kill() 
	{
		_model.rigidbody2D.velocity = Vector2.zero;
		Destroy(_model);
		Destroy(_animator);
		Destroy(this.gameObject);

		// Marks the challenge finished only when the active level is 10.
		if(Utility.getDataSave().getActiveLevelNo() == 10)
			Utility.Instance.setChallengeFinshed(3);
	}
	void Awake()
	{
		alternateFlag = false;
		name = Constants.C_ENEMY.NAMES.BOSS_L10;
		dead = false;
		instPos = Utility.getScreenWidthFromWorldZero();
		// For example, with a screen height of 10, pos1 = 5 - 6.67 = -1.67 and pos2 = 5 - 1.43 =
		// 3.57. Movement alternates between these two heights.
		pos1 = instPos.y / 2 - instPos.y/1.5f;
		pos2 = instPos.y / 2 - instPos.y/7;
		_healthManager = gameObject.AddComponent<HealthManager>();
		_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L10);
		_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();

		NotificationCenter.DefaultCenter.AddObserver( this, NotificationList.createBossL10 );
	}
	/// <summary>
	/// notification.obj is unboxed to a Vector3, so the sender must pass one. The model is
	/// instantiated, moved to that position and parented to this object.
	/// </summary>
	public void createBossL10(NotificationCenter.Notification notification)
	{
		Debug.LogError("ff");
		pos = (Vector3)notification.obj;						
		_model =  Resources.Load(Constants.C_Paths.ENEMY_BOSSL10_PREFAB) as GameObject;	
		_model = Instantiate(_model, new Vector3(pos.x,0 ,0), Quaternion.identity) as GameObject; 
		_model.transform.position = pos;
		_model.transform.parent = gameObject.transform;
		gameObject.layer = LayerMask.NameToLayer("enemies");
		fsmInit();
	}
	public void show()
	{
		_model.SetActive(true);
	}

	/// <summary>
	/// Unregisters the observer so that later createBossL10 notifications do not build another
	/// model.
	/// </summary>
	public void removeObserverForCreatingIt()
	{
		NotificationCenter.DefaultCenter.RemoveObserver( this, NotificationList.createBossL10);
	}
}
