/*
 * Drives a boss that patrols between two heights at 1 unit per second and, after a set number of
 * legs, slides to the horizontal centre to drop a bomb. Awake registers for a creation
 * notification. The handler spawns the model and starts a state machine whose move state calls
 * move and whose attack state calls goingToAttack. movementComplete counts finished legs, and
 * every seventh one schedules the attack. The attack then runs on timed Invoke calls and tween
 * callbacks that end by re-entering the move state. It follows the level 10 boss, but with a
 * different lower patrol height, speed and bomb order.
 */
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
	public class BossEnemyLvl20 : AbstractEnemy
    {
		FiniteStateMachine<BossEnemyLvl20> m_enemyFSM;
		private GameObject ammoObject;	
		private GameObject ammoResource;
		private Vector2 instPos;
		private bool alternateFlag;
		private float pos1;
		private float pos2;


		/// <summary>
		/// Three bomb heights filled at the end of Awake; attackPE selects one with attackCycle
		/// modulo 3.
		/// </summary>
		private List<float> bombPos;

		int stateChangeTime;

		int attackCycle;

		float attackPosY;

		public BossEnemyLvl20()
		{
			
		}
		// Use this for initialization
		void Start () 
		{
			attackCycle=0;
			cyclesComplete=0;
			stateChangeTime=0;
		}
		
		public void fsmInit()
		{
			m_enemyFSM= new FiniteStateMachine<BossEnemyLvl20>();
			// Move is the starting state and its Enter tweens _model, so this runs only once the
			// model has been created.
			m_enemyFSM.Configure(this,State_L20Boss_Move.Instance);
		}

		public void AttackPlayer()
		{

		}

		/// <summary>
		/// At 0s the running tween is killed and a 1s slide to x=0 begins; at 1s attackPE fires; at
		/// 1.5s moveBackToMommy starts the return. Without a running tween, only the return
		/// happens.
		/// </summary>
		public void goingToAttack()
		{
			if(HOTween.IsTweening(_model.transform))
			{

				attackPosY=Utility.getPlayer().transform.position.y;
				// Invoke targets are found by their method names, so renaming them breaks the
				// schedule without a compile error.
				Invoke("attackPE",1f);
				HOTween.Kill(_model.transform);
				HOTween.To(_model.transform,1,new TweenParms().Prop("position",new Vector3(0,
				                                                                             _model.transform.position.y
				               ,1)).Ease(EaseType.Linear)
				           .OnComplete(readyToAttack));
			}
			Invoke("moveBackToMommy",1.5f);
		}

		private void moveBackToMommy()
		{
			_model.GetComponent<Animator>().SetBool("attack",false);
			// Slides back to the spawn x in pos; when that finishes, backToInitialPos re-enters
			// the move state.
			HOTween.To(_model.transform,1,new TweenParms().Prop("position",new Vector3(pos.x,_model.transform.position.y,1)).Ease(EaseType.Linear)
			           .OnComplete(backToInitialPos));
		}

		private void backToInitialPos()
		{
			m_enemyFSM.ChangeState(State_L20Boss_Move.Instance);
		}

		private void attackPE()
		{

			// Pre-increment means the first bomb uses bombPos[1], then [2], then [0].
			Vector3 pos= new Vector3(-instPos.x/2f +instPos.x/Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X ,bombPos[++attackCycle%3],0);

			Party_InstantBomb par = new GameObject("InstantBomb").AddComponent<Party_InstantBomb>();
			par.setPos(pos);
			par.blowaway();

			SoundSystem.playBossL10BombSound();
		}

		private void backToMoveState()
		{
			if(!HOTween.IsTweening(_model.transform))
			{
				HOTween.Play(_model.transform);
			}
		}

		private void readyToAttack()
		{
			_model.GetComponent<Animator>().SetBool("attack",true);
			Debug.Log("attack now");

		}
		int cyclesComplete=0;


		private void movementComplete()
		{
			Debug.Log("movement complete");
			cyclesComplete++;
			move();
		}

		void changeStateToAttack()
		{
			Debug.Log("chaing state to attak");
			m_enemyFSM.ChangeState(State_L20Boss_Attack.Instance);

		}

		public void move()
		{
			Debug.Log("cycles: "+cyclesComplete);
			// When the leg count reaches a multiple of 7 it is bumped by one so it cannot fire
			// twice, and the attack switch follows 0.1s later, cutting short the leg started
			// below.
			if(cyclesComplete>0 && cyclesComplete%7==0)
			{
				cyclesComplete++;
				Invoke("changeStateToAttack",.1f);//go to again ttack state
			}
			if(alternateFlag)
			{
				
				float TimeToGoDown=Mathf.Abs(_model.transform.position.y-pos1);
				// Distance over 1 gives 1 unit per second: with instPos.y=14, a leg from pos2=2 to
				// pos1=-2.33 takes 4.33s.
				float t= TimeToGoDown/1f;
				
				HOTween.To(_model.transform,t,new TweenParms().Prop("position",new Vector3(_model.transform.position.x,pos1,1)).Ease(EaseType.Linear)
				           .OnComplete(movementComplete));
			}else
			{
				float TimeToGoDown=Mathf.Abs(_model.transform.position.y-pos2);
				float t= TimeToGoDown/1f;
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
			// Guarded by dead, so coins (BOSSL2 value) and the effect are granted once; kill runs
			// 0.2s later.
			if(dead==false )
			{
				health=0;
				PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossdeathpe",_model.transform.position,Quaternion.identity);
				addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.BOSSL2);
				Invoke("kill",.2f);
				dead=true;
				
			}
		}
		public void kill()
		{
			_model.rigidbody2D.velocity=Vector2.zero;
			GameObject.Destroy(_model);
			GameObject.Destroy(_animator);
			GameObject.Destroy(gameObject);
			// Challenge 3 is only marked on level 20.
			if(Utility.getDataSave().getActiveLevelNo()==20)
			{
				Utility.Instance.setChallengeFinshed(3);
			}

		}
		
		void Awake()
		{
			alternateFlag=false;
			name=Constants.C_ENEMY.NAMES.BOSS_L20;


			dead=false;
			
			bombPos=new List<float>(3);
			instPos = Utility.getScreenWidthFromWorldZero();
			// With instPos.y=14: pos1 = 7 - 9.33 = -2.33 and pos2 = 7 - 5 = 2; the bomb heights
			// below become -2.33, 0 and 3.5.
			pos1=instPos.y/2f - instPos.y/1.5f;
			pos2=instPos.y/2f - instPos.y/2.8f;

			_healthManager = gameObject.AddComponent<HealthManager>();
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L20);
			_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();	
			NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createBossL20);

			bombPos.Add(instPos.y/2f - instPos.y/1.5f);
			bombPos.Add(instPos.y/2f - instPos.y/2f);

			bombPos.Add(instPos.y/2f - instPos.y/4f);
		}

		public void createBossL20(NotificationCenter.Notification notification)
		{
			// Cast throws unless the payload is a boxed Vector3; pos later supplies the home x for
			// moveBackToMommy.
			pos=(Vector3) notification.obj;
			_model=Resources.Load(Constants.C_Paths.ENEMY_BOSSL20_PREFAB) as GameObject;
			_model=Instantiate(_model,new Vector3(pos.x,0,0),Quaternion.identity) as GameObject;
			_model.transform.position=pos;
			_model.transform.parent=gameObject.transform;
			gameObject.layer = LayerMask.NameToLayer("enemies");
			
			fsmInit();
		}

		public void show()
		{
			_model.SetActive(true);
		}

		public void removeObserverForCreatingIt()
		{
			NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createBossL20);
		}
    }
