/*
 * Singleton attack state for the level-10 boss. Entering it calls attack on the boss. Execute only
 * writes a log line and Exit does nothing, so leaving this state relies on other code.
 */
using UnityEngine;

public sealed class State_L10Boss_Attack : FSMState<BossEnemyLvl10> {
        private static readonly State_L10Boss_Attack instance = new State_L10Boss_Attack();      
        private State_L10Boss_Attack(){}

        public static State_L10Boss_Attack Instance
        {
                get{
                        return instance;
                }
        }

        public override void Enter(BossEnemyLvl10 m)
        {

				m.attack();
        }

        public override void Execute(BossEnemyLvl10 m)
        {
            Debug.Log("guk no");
        }

        public override void Exit(BossEnemyLvl10 m)
        {
      
        }
}
