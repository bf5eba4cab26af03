/*
 * Single shared move state for the level 20 boss: Enter starts the patrol through move, Exit calls
 * stop, and Execute does nothing each update.
 */
using UnityEngine;
	public sealed class State_L20Boss_Move : FSMState<BossEnemyLvl20>
	{
		private static readonly State_L20Boss_Move instance;
		
		private State_L20Boss_Move (){}
		
		static State_L20Boss_Move()
		{
			instance = new State_L20Boss_Move ();
		}

		public static State_L20Boss_Move Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl20 m)
		{
			m.move();
		}

		public override void Execute(BossEnemyLvl20 m)
		{

		}

		public override void Exit(BossEnemyLvl20 m)
		{
			m.stop();
		}
	} 
