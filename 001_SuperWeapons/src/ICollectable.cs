/*
 * Contract with one parameterless addItemToPlayerBag method that implementers provide.
 */
using UnityEngine; 


public interface ICollectable {
	void addItemToPlayerBag();
}
