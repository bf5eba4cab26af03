/*
 * Contract with one parameterless haveFun method that implementers provide.
 */
using UnityEngine; 

public interface IFriendlyEnemy {

	void haveFun();
}
