/*
 * Drives a boss that patrols up and down between two heights and, after a set number of legs,
 * slides to the horizontal centre to drop a bomb. Awake registers for a creation notification. Its
 * handler spawns the model and builds a state machine whose move state calls move and whose attack
 * state calls goingToAttack. Each finished vertical leg reaches movementComplete, which counts
 * legs and schedules the switch to attack on every seventh. The attack sequence runs on timed
 * Invoke calls and tween callbacks, and ends by putting the machine back in the move state.
 */
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
	public class BossEnemyLvl10 : AbstractEnemy
    {
		FiniteStateMachine<BossEnemyLvl10> m_enemyFSM;
		private GameObject ammoObject;	
		private GameObject ammoResource;
		private Vector2 instPos;
		private bool alternateFlag;
		private float pos1;
		private float pos2;

		/// <summary>
		/// Three bomb heights filled in Awake; attackPE walks through them using attackCycle modulo
		/// 3.
		/// </summary>
		private List<float> bombPos;

		int stateChangeTime;

		int attackCycle;

		float attackPosY;

		public BossEnemyLvl10()
		{
			
		}
		// Use this for initialization
		void Start () 
		{
			attackCycle=0;
			stateChangeTime=0;
		}
		
		public void fsmInit()
		{
			m_enemyFSM= new FiniteStateMachine<BossEnemyLvl10>();
			// The move state is the starting state, and its Enter calls move, which tweens _model,
			// so this must run only after _model exists.
			m_enemyFSM.Configure(this,State_L10Boss_Move.Instance);
		}

		public void AttackPlayer()
		{

		}

		/// <summary>
		/// Timeline: at 0s the vertical tween is killed and a 1s slide to x=0 begins, ending in
		/// readyToAttack; at 1s attackPE drops the bomb; at 1.5s moveBackToMommy starts the return.
		/// The slide and bomb happen only while a tween is running, but the return is scheduled
		/// either way.
		/// </summary>
		public void goingToAttack()
		{
			Debug.LogError("player pos is "+Utility.getPlayer().transform.position.y);
			if(HOTween.IsTweening(_model.transform))
			{
				attackPosY=Utility.getPlayer().transform.position.y;
				// Invoke looks methods up by name, so renaming attackPE, moveBackToMommy or
				// changeStateToAttack silently stops these calls.
				Invoke("attackPE",1f);
				HOTween.Kill(_model.transform);
				HOTween.To(_model.transform,1,new TweenParms().Prop("position",new Vector3(0,_model.transform.position.y,1)).Ease(EaseType.Linear)
				           .OnComplete(readyToAttack));
			}
			Invoke("moveBackToMommy",1.5f);
		}

		private void moveBackToMommy()
		{
			_model.GetComponent<Animator>().SetBool("attack",false);
			// Goes back to the spawn x held in pos at the current height; on completion the
			// machine re-enters the move state and the patrol restarts.
			HOTween.To(_model.transform,1,new TweenParms().Prop("position",new Vector3(pos.x,_model.transform.position.y,1)).Ease(EaseType.Linear)
			           .OnComplete(backToInitialPos));
		}

		private void backToInitialPos()
		{
			m_enemyFSM.ChangeState(State_L10Boss_Move.Instance);
		}

		private void attackPE()
		{

			// Post-increment means successive bombs use bombPos[0], [1], [2], then [0] again.
			Vector3 pos= new Vector3(-instPos.x/2f +instPos.x/Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X ,bombPos[attackCycle++%3],0);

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
			m_enemyFSM.ChangeState(State_L10Boss_Attack.Instance);

		}

		public void move()
		{
				Debug.Log("cycles: "+cyclesComplete);
				// At 7, 14, 21 completed legs the count is bumped past the multiple so the same
				// value cannot trigger twice. The switch waits 0.1s, by which time the leg started
				// below is tweening and goingToAttack kills it.
				if(cyclesComplete>0 && cyclesComplete%7==0)
				{
					cyclesComplete++;
					Invoke("changeStateToAttack",.1f);//go to again ttack state
				}
				if(alternateFlag)
			{

				// Duration is distance over 5, a fixed speed of 5 units per second: with
				// instPos.y=10, going from y=0 to pos1=-1.67 takes about 0.33s.
				float TimeToGoDown=Mathf.Abs(_model.transform.position.y-pos1);
				float t= TimeToGoDown/5f;

				HOTween.To(_model.transform,t,new TweenParms().Prop("position",new Vector3(_model.transform.position.x,pos1,1)).Ease(EaseType.Linear)
				           .OnComplete(movementComplete));
			}else
			{
				float TimeToGoDown=Mathf.Abs(_model.transform.position.y-pos2);
				float t= TimeToGoDown/5f;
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
			// The dead flag turns repeat calls into no-ops, so coins and the death effect are
			// given once; destruction follows 0.2s later.
			if(dead==false )
			{
				health=0;
				PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossdeathpe",_model.transform.position,Quaternion.identity);
				addCoinsToBag(Constants.C_ENEMY.COIN_VALUE.BOSSL1);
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
			// Challenge 3 is marked finished only when this boss dies on level 10.
			if(Utility.getDataSave().getActiveLevelNo()==10 )
			{
				Utility.Instance.setChallengeFinshed(3);
			}
			
		}

		void Awake()
		{
			alternateFlag=false;
			name=Constants.C_ENEMY.NAMES.BOSS_L10;

			dead=false;
			instPos = Utility.getScreenWidthFromWorldZero();
			 bombPos=new List<float>(3);
			

			// With instPos.y=10, pos1 = 5 - 6.67 = -1.67 and pos2 = 0; the bomb heights become
			// -1.67, 0 and 2.5.
			pos1=instPos.y/2f - instPos.y/1.5f;
			pos2=instPos.y/2f - instPos.y/2f;

			bombPos.Add(instPos.y/2f - instPos.y/1.5f);
			bombPos.Add(instPos.y/2f - instPos.y/2f);

				bombPos.Add(instPos.y/2f - instPos.y/4f);

			_healthManager = gameObject.AddComponent<HealthManager>();
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L10);
			_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();	
			// createBossL10 runs when this notification arrives; removeObserverForCreatingIt
			// removes the registration.
			NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createBossL10);
		}

		public void createBossL10(NotificationCenter.Notification notification)
		{
			// The payload must be a boxed Vector3, or this cast throws. It also becomes the home x
			// used by moveBackToMommy.
			pos=(Vector3) notification.obj;
			_model=Resources.Load(Constants.C_Paths.ENEMY_BOSSL10_PREFAB) as GameObject;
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
			NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createBossL10);
		}
    }
