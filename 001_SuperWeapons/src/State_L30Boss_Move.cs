/*
 * Single shared move state for the level 30 boss: entering starts the patrol and attack timer
 * through move, Exit calls stop, and Execute is empty.
 */
using UnityEngine;
	public sealed class State_L30Boss_Move : FSMState<BossEnemyLvl30>
	{
		private static readonly State_L30Boss_Move instance;
		
		private State_L30Boss_Move (){}
		
		static State_L30Boss_Move()
		{
			instance = new State_L30Boss_Move ();
		}

		public static State_L30Boss_Move Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl30 m)
		{
			Debug.Log("should move");
			m.move();
		}

		public override void Execute(BossEnemyLvl30 m)
		{

		}

		public override void Exit(BossEnemyLvl30 m)
		{
			m.stop();
		}
	} 
