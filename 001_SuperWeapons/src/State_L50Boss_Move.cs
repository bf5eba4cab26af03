/*
 * Single shared move state for the level 50 boss: Enter starts the patrol and attack timer through
 * move, Exit calls stop, and Execute is empty.
 */
using UnityEngine;
	public sealed class State_L50Boss_Move : FSMState<BossEnemyLvl50>
	{
		private static readonly State_L50Boss_Move instance;
		
		private State_L50Boss_Move (){}
		
		static State_L50Boss_Move()
		{
			instance = new State_L50Boss_Move ();
		}

		public static State_L50Boss_Move Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl50 m)
		{
			m.move();
		}

		public override void Execute(BossEnemyLvl50 m)
		{

		}

		public override void Exit(BossEnemyLvl50 m)
		{
			m.stop();
		}
	} 
