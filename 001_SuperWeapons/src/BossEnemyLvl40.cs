/*
 * Drives a boss that glides between two heights on 5-second tweens and, after random delays,
 * pauses to fire two bolts at the player's recorded height. Awake registers for a creation
 * notification. The handler spawns the model and starts a state machine in the move state, whose
 * Enter calls move. Each move schedules the attack switch and starts a leg, and each finished leg
 * calls move again. The attack state's Enter calls attack, which pauses the tween, fires, and
 * resumes the same tween two seconds later.
 */
using UnityEngine;
using Holoville.HOTween;
	public class BossEnemyLvl40 : AbstractEnemy
    {
		FiniteStateMachine<BossEnemyLvl40> m_enemyFSM;
		private GameObject ammoObject;	
		private GameObject ammoResource;
		private Vector2 instPos;
		private bool alternateFlag;
		private float pos1;
		private float pos2;
		int stateChangeTime;
		
		
		float attackPosY;


		GameObject boss2;
		
		
		public BossEnemyLvl40()
		{
			
		}
		// Use this for initialization
		void Start () 
		{
			
			stateChangeTime=0;
		}
		
		public void fsmInit()
		{
			m_enemyFSM= new FiniteStateMachine<BossEnemyLvl40>();
			m_enemyFSM.Configure(this,State_L40Boss_Move.Instance);
		}
		
		public void AttackPlayer()
		{
			
		}
		
		
		
		private void attackPE()
		{
			
			// Both bolts use the height captured when the attack began, not the player's height at
			// firing time.
			Vector3 pos= new Vector3(-instPos.x/2f +instPos.x/Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X ,attackPosY,0);
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossl10_bolt",pos,Quaternion.AngleAxis(90,transform.right));
			SoundSystem.playBossL10BombSound();
		}
		
		/// <summary>
		/// Two bolts at 0.5s and 1s while paused, then a resume at 2s. With no tween running only
		/// the resume is scheduled.
		/// </summary>
		public void attack()
		{
			
			if(HOTween.IsTweening(_model.transform))
			{
				attackPosY=Utility.getPlayer().transform.position.y;
				Invoke("attackPE",0.5f);
				Invoke("attackPE",1f);
				HOTween.Pause(_model.transform);
				_model.GetComponent<Animator>().SetBool("attack",true);
			}
			Invoke("backToMoveState",2f);
		}
		
		
		private void backToMoveState()
		{
			// Resumes the paused patrol tween; when it completes, movementComplete calls move and
			// the next leg starts.
			if(!HOTween.IsTweening(_model.transform))
			{
				HOTween.Play(_model.transform);
			}
			_model.GetComponent<Animator>().SetBool("attack",false);
		}
		
		
		private void movementComplete()
		{
			
			move();
		}
		
		void changeStateToAttack()
		{
			m_enemyFSM.ChangeState(State_L40Boss_Attack.Instance);
			
		}
		
		public void move()
		{
			// Random whole-second delay from ExtRandom with bounds 7 and 10 before switching to
			// attack.
			stateChangeTime=ExtRandom<int>.getRandomNo(7,10);
			Invoke("changeStateToAttack",stateChangeTime);
			
			// Fixed 5s per leg regardless of distance.
			float t=5f;
			if(alternateFlag)
			{
				
				HOTween.To(_model.transform,t,new TweenParms().Prop("position",new Vector3(_model.transform.position.x,pos1,1)).Ease(EaseType.Linear)
				           .OnComplete(movementComplete));
			}else
			{
				HOTween.To(_model.transform,t,new TweenParms().Prop("position",new Vector3(_model.transform.position.x,pos2,1)).Ease(EaseType.Linear)
				           .OnComplete(movementComplete));
			}
			alternateFlag=!alternateFlag;
		}
		
		public void stop()
		{
			
		}
		
		public void setDead()
		{		
			// Guarded by dead so the sound, effect and coins happen once; destruction follows
			// after 0.1s.
			if(dead==false )
			{
				health=0;
				SoundSystem.playBossL10PESound();
				PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossdeathpe",_model.transform.position,Quaternion.identity);
				addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.BOSSL3);
				Invoke("kill",.1f);
				dead=true;
				
			}
		}
		public void kill()
		{
			_model.rigidbody2D.velocity=Vector2.zero;
			GameObject.Destroy(_model);
			GameObject.Destroy(_animator);
			GameObject.Destroy(gameObject);
			// Challenge 3 is marked only when the active level is 40.
			if(Utility.getDataSave().getActiveLevelNo()==40)
			{
				Utility.Instance.setChallengeFinshed(3);
			}
		}
		
		void Awake()
		{
			alternateFlag=false;
			name=Constants.C_ENEMY.NAMES.BOSS_L40;
			
			
			instPos = Utility.getScreenWidthFromWorldZero();
			
			
			dead=false;
			
			
			// With instPos.y=14: pos1 = 7 - 9.33 = -2.33 and pos2 = 7 - 2 = 5.
			pos1=instPos.y/2f - instPos.y/1.5f;
			pos2=instPos.y/2f - instPos.y/7f;
			
			_healthManager = gameObject.AddComponent<HealthManager>();
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L40);
			_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();	
			NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createBossL40);
		}
		
		public void createBossL40(NotificationCenter.Notification notification)
		{
			Debug.LogError("ff");
			// Cast throws unless the payload is a boxed Vector3.
			pos=(Vector3) notification.obj;
			_model=Resources.Load(Constants.C_Paths.ENEMY_BOSSL40_PREFAB) as GameObject;
			_model=Instantiate(_model,new Vector3(pos.x,0,0),Quaternion.identity) as GameObject;
			_model.transform.position=pos;
			_model.transform.parent=gameObject.transform;
			gameObject.layer = LayerMask.NameToLayer("enemies");
			
			// The FSM is started after _model exists, because the move state's entry tweens it.
			fsmInit();
		}
		
		public void show()
		{
			_model.SetActive(true);
		}
		
		public void removeObserverForCreatingIt()
		{
			NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createBossL40);
		}
    }
