/*
 * Single shared move state for the level 10 boss: entering it starts the patrol through move,
 * leaving it calls stop, and Execute does nothing per update.
 */
using UnityEngine;
	public sealed class State_L10Boss_Move : FSMState<BossEnemyLvl10>
	{
		private static readonly State_L10Boss_Move instance;
		
		private State_L10Boss_Move (){}
		
		static State_L10Boss_Move()
		{
			instance = new State_L10Boss_Move ();
		}

		public static State_L10Boss_Move Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl10 m)
		{
			Debug.Log("should move");
			m.move();
		}

		public override void Execute(BossEnemyLvl10 m)
		{

		}

		public override void Exit(BossEnemyLvl10 m)
		{
			m.stop();
		}
	} 
