/*
 * Contract with one parameterless AttackPlayer method that implementers provide.
 */
using UnityEngine; 


public interface IAttack {
	void AttackPlayer ();
}
