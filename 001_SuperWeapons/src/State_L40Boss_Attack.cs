/*
 * Single shared attack state for the level 40 boss: entering it calls attack, which pauses the
 * patrol and fires twice; Execute only logs and Exit does nothing.
 */
using UnityEngine;
	public sealed class State_L40Boss_Attack : FSMState<BossEnemyLvl40>
	{
		private static readonly State_L40Boss_Attack instance;
		
		private State_L40Boss_Attack (){}
		
		static State_L40Boss_Attack()
		{
			instance = new State_L40Boss_Attack ();
		}

		public static State_L40Boss_Attack Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl40 m)
		{
			m.attack();
		}

		public override void Execute(BossEnemyLvl40 m)
		{
			Debug.Log("guk no");
		}

		public override void Exit(BossEnemyLvl40 m)
		{
		}
	} 
