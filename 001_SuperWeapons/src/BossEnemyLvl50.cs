/*
 * Drives a boss that glides between two heights on 3-second tweens and, after shorter random
 * delays, pauses to fire three bolts at the player's recorded height. Awake registers for a
 * creation notification. The handler spawns the model and starts a state machine in its move
 * state, whose Enter calls move. move schedules the attack switch and starts a leg, and each
 * finished leg calls move again. The attack state's Enter calls attack, which pauses the tween,
 * fires, and resumes that same tween two seconds later. Its death completes the challenge on
 * either of two levels.
 */
using UnityEngine;
using Holoville.HOTween;
	public class BossEnemyLvl50 : AbstractEnemy
    {
		FiniteStateMachine<BossEnemyLvl50> m_enemyFSM;
		private GameObject ammoObject;	
		private GameObject ammoResource;
		private Vector2 instPos;
		private bool alternateFlag;
		private float pos1;
		private float pos2;
		int stateChangeTime;
		
		
		float attackPosY;


		GameObject boss2;
		
		
		public BossEnemyLvl50()
		{
			
		}
		// Use this for initialization
		void Start () 
		{
			
			stateChangeTime=0;
		}
		
		public void fsmInit()
		{
			m_enemyFSM= new FiniteStateMachine<BossEnemyLvl50>();
			m_enemyFSM.Configure(this,State_L50Boss_Move.Instance);
		}
		
		public void AttackPlayer()
		{
			
		}
		
		
		
		private void attackPE()
		{
			
			// Every bolt in a volley uses the height captured at the start of attack.
			Vector3 pos= new Vector3(-instPos.x/2f +instPos.x/Constants.C_GAME_CONSTANTS.PLAYER_STARTING_X ,attackPosY,0);
			
			PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("bossl10_bolt",pos,Quaternion.AngleAxis(90,transform.right));
			SoundSystem.playBossL10BombSound();
		}
		
		/// <summary>
		/// Three bolts at 0.3s, 0.8s and 0.9s while paused, then the resume at 2s. Only the resume
		/// is scheduled when no tween is running.
		/// </summary>
		public void attack()
		{
			
			if(HOTween.IsTweening(_model.transform))
			{
				attackPosY=Utility.getPlayer().transform.position.y;
				Invoke("attackPE",0.3f);
				Invoke("attackPE",0.8f);
				Invoke("attackPE",0.9f);
				HOTween.Pause(_model.transform);
				_model.GetComponent<Animator>().SetBool("attack",true);
			}
			Invoke("backToMoveState",2f);
		}
		
		
		private void backToMoveState()
		{
			// Resumes the paused tween; its completion calls move, so the patrol continues.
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
			m_enemyFSM.ChangeState(State_L50Boss_Attack.Instance);
			
		}
		
		public void move()
		{
			// Random whole-second delay from ExtRandom with bounds 4 and 8, shorter than the level
			// 30 and 40 bosses, before switching to attack.
			stateChangeTime=ExtRandom<int>.getRandomNo(4,8);
			Invoke("changeStateToAttack",stateChangeTime);
			
			// Fixed 3s per leg, so for the same heights this boss moves faster than the level 30
			// and 40 bosses.
			float t=3f;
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
			// The dead flag stops repeat calls from playing the effect or paying coins again; kill
			// follows after 0.1s.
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
			// Challenge 3 is marked when this boss dies on level 50 or level 60.
			if(Utility.getDataSave().getActiveLevelNo()==50)
			{
				Utility.Instance.setChallengeFinshed(3);
			}else if(Utility.getDataSave().getActiveLevelNo()==60)
			{
				Utility.Instance.setChallengeFinshed(3);
			}
		}
		
		void Awake()
		{
			alternateFlag=false;
			name=Constants.C_ENEMY.NAMES.BOSS_L50;
			
			
			instPos = Utility.getScreenWidthFromWorldZero();
			
			
			dead=false;
			
			
			// With instPos.y=14: pos1 = -2.33 and pos2 = 5.
			pos1=instPos.y/2f - instPos.y/1.5f;
			pos2=instPos.y/2f - instPos.y/7f;
			
			_healthManager = gameObject.AddComponent<HealthManager>();
			_healthManager.setStartingHealth(Constants.C_ENEMY.HEALTH.BOSS_L50);
			_game = GameObject.FindGameObjectWithTag("Game").gameObject.GetComponent<Game>();	
			NotificationCenter.DefaultCenter.AddObserver(this,NotificationList.createBossL50);
		}
		
		public void createBossL50(NotificationCenter.Notification notification)
		{
			Debug.LogError("ff");
			// The payload must be a boxed Vector3 or this cast throws.
			pos=(Vector3) notification.obj;
			_model=Resources.Load(Constants.C_Paths.ENEMY_BOSSL50_PREFAB) as GameObject;
			_model=Instantiate(_model,new Vector3(pos.x,0,0),Quaternion.identity) as GameObject;
			_model.transform.position=pos;
			_model.transform.parent=gameObject.transform;
			gameObject.layer = LayerMask.NameToLayer("enemies");
			
			// Runs after the model exists because entering the move state tweens it.
			fsmInit();
		}
		
		public void show()
		{
			_model.SetActive(true);
		}
		
		public void removeObserverForCreatingIt()
		{
			NotificationCenter.DefaultCenter.RemoveObserver(this,NotificationList.createBossL50);
		}
    }
