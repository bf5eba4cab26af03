/*
 * Single shared attack state for the level 20 boss: entering it starts goingToAttack, Execute only
 * logs, and Exit does nothing; the boss's own callbacks return it to move.
 */
using UnityEngine;
	public sealed class State_L20Boss_Attack : FSMState<BossEnemyLvl20>
	{
		private static readonly State_L20Boss_Attack instance;
		
		private State_L20Boss_Attack (){}
		
		static State_L20Boss_Attack()
		{
			instance = new State_L20Boss_Attack ();
		}

		public static State_L20Boss_Attack Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl20 m)
		{
			m.goingToAttack();
		}

		public override void Execute(BossEnemyLvl20 m)
		{
			Debug.Log("guk no");
		}

		public override void Exit(BossEnemyLvl20 m)
		{
		}
	} 
