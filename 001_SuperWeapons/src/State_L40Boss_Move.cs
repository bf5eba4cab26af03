/*
 * Single shared move state for the level 40 boss: Enter starts the patrol and attack timer through
 * move, Exit calls stop, and Execute is empty.
 */
using UnityEngine;
	public sealed class State_L40Boss_Move : FSMState<BossEnemyLvl40>
	{
		private static readonly State_L40Boss_Move instance;
		
		private State_L40Boss_Move (){}
		
		static State_L40Boss_Move()
		{
			instance = new State_L40Boss_Move ();
		}

		public static State_L40Boss_Move Instance
		{
			get
			{
				return instance;
			}
		}

		public override void Enter(BossEnemyLvl40 m)
		{
			m.move();
		}

		public override void Execute(BossEnemyLvl40 m)
		{

		}

		public override void Exit(BossEnemyLvl40 m)
		{
			m.stop();
		}
	} 
