/*
 * Single shared attack state for the level 50 boss: entering it calls attack, which pauses the
 * patrol and fires three times; Execute only logs and Exit does nothing.
 */
using UnityEngine;
	public sealed class State_L50Boss_Attack : FSMState<BossEnemyLvl50>
	{
		private static readonly State_L50Boss_Attack instance;
		
		private State_L50Boss_Attack (){}
		
		static State_L50Boss_Attack()
		{
			instance = new State_L50Boss_Attack ();
		}

		public static State_L50Boss_Attack Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl50 m)
		{
			m.attack();
		}

		public override void Execute(BossEnemyLvl50 m)
		{
			Debug.Log("guk no");
		}

		public override void Exit(BossEnemyLvl50 m)
		{
		}
	} 
