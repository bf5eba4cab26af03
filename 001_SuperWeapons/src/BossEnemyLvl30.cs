/*
 * Drives a boss that glides between two heights on 6-second tweens and, after random delays,
 * pauses to fire a bolt at the player's height. Awake registers for a creation notification. The
 * handler spawns the model and starts a state machine in its move state, whose Enter calls move.
 * move schedules the switch to attack and starts the next leg, and each finished leg calls move
 * again. The attack state's Enter calls attack, which pauses the tween and resumes it two seconds
 * later, so the patrol carries on from where it stopped.
 */
using UnityEngine;
using Holoville.HOTween;
	public class BossEnemyLvl30 : AbstractEnemy
    {
		FiniteStateMachine<BossEnemyLvl30> m_enemyFSM;
		private GameObject ammoObject;	
		private GameObject ammoResource;
		private Vector2 instPos;
		private bool alternateFlag;
		private float pos1;
		private float pos2;
		int stateChangeTime;
		
		
		float attackPosY;


		GameObject boss2;
		
		
		public BossEnemyLvl30()
		{
			
		}
		// Use this for initialization
		void Start () 
		{
			
			stateChangeTime=0;
		}
		
		public void fsmInit()
		{
			m_enemyFSM= new FiniteStateMachine<BossEnemyLvl30>();
			m_enemyFSM.Configure(this,State_L30Boss_Move.Instance);
		}
		
		public void AttackPlayer()
		{
			
		}
		
		
		
		private void attackPE()
		{
			
			// y is the player height recorded in attack, so the bolt lands where the player stood
			// a second earlier.
			Vector3 pos= new Vector3(-instPos.x/2f +instPos.x/Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X ,attackPosY,0);
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossl10_bolt",pos,Quaternion.AngleAxis(90,transform.right));
			SoundSystem.playBossL10BombSound();
		}
		
		/// <summary>
		/// Pauses rather than kills the tween, fires at 1s, and resumes at 2s. The pause and shot
		/// happen only while a tween runs, but the resume is scheduled regardless.
		/// </summary>
		public void attack()
		{
			
			if(HOTween.IsTweening(_model.transform))
			{
				attackPosY=Utility.getPlayer().transform.position.y;
				Invoke("attackPE",1f);
				HOTween.Pause(_model.transform);
				_model.GetComponent<Animator>().SetBool("attack",true);
			}
			Invoke("backToMoveState",2f);
		}
		
		
		private void backToMoveState()
		{
			// Play resumes the tween paused in attack; its completion reaches movementComplete and
			// then move, which continues the patrol without switching the machine back to move.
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
			m_enemyFSM.ChangeState(State_L30Boss_Attack.Instance);
			
		}
		
		public void move()
		{
			// Waits a random whole number of seconds, drawn by ExtRandom with bounds 7 and 10,
			// before changing to the attack state; the name-based Invoke breaks silently if that
			// method is renamed.
			stateChangeTime=ExtRandom<int>.getRandomNo(7,10);
			Invoke("changeStateToAttack",stateChangeTime);

			// Each leg takes a fixed 6s whatever its length.
			float t=6f;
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
			// The dead flag makes repeat calls no-ops, so sound, effect and coins happen once;
			// kill follows after 0.1s.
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
			if(Utility.getDataSave().getActiveLevelNo()==30)
			{
				Utility.Instance.setChallengeFinshed(3);
			}
		}
		
		void Awake()
		{
			alternateFlag=false;
			name=Constants.C_ENEMY.NAMES.BOSS_L30;
			
			
			instPos = Utility.getScreenWidthFromWorldZero();
			
			
			dead=false;
			
			
			// With instPos.y=14: pos1 = 7 - 9.33 = -2.33 and pos2 = 7 - 2 = 5.
			pos1=instPos.y/2f - instPos.y/1.5f;
			pos2=instPos.y/2f - instPos.y/7f;
			
			_healthManager = gameObject.AddComponent<HealthManager>();
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L30);
			_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();	
			NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createBossL30);
		}
		
		public void createBossL30(NotificationCenter.Notification notification)
		{
			Debug.LogError("ff");
			// The notification payload must be a boxed Vector3, or this cast throws.
			pos=(Vector3) notification.obj;
			_model=Resources.Load(Constants.C_Paths.ENEMY_BOSSL30_PREFAB) as GameObject;
			_model=Instantiate(_model,new Vector3(pos.x,0,0),Quaternion.identity) as GameObject;
			_model.transform.position=pos;
			_model.transform.parent=gameObject.transform;
			gameObject.layer = LayerMask.NameToLayer("enemies");
			
			// Runs last because entering the move state tweens _model.
			fsmInit();
		}
		
		public void show()
		{
			_model.SetActive(true);
		}
		
		public void removeObserverForCreatingIt()
		{
			NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createBossL30);
		}
    }
