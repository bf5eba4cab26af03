/*
 * Single shared attack state for the level 30 boss: entering it calls attack, which pauses the
 * patrol and fires; Execute only logs and Exit does nothing.
 */
using UnityEngine;
	public sealed class State_L30Boss_Attack : FSMState<BossEnemyLvl30>
	{
		private static readonly State_L30Boss_Attack instance;
		
		private State_L30Boss_Attack (){}
		
		static State_L30Boss_Attack()
		{
			instance = new State_L30Boss_Attack ();
		}

		public static State_L30Boss_Attack Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl30 m)
		{
			m.attack();
		}

		public override void Execute(BossEnemyLvl30 m)
		{
			Debug.Log("guk no");
		}

		public override void Exit(BossEnemyLvl30 m)
		{
		}
	} 
