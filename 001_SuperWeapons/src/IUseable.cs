/*
 * Contract with one parameterless UseItem method that implementers provide.
 */
using UnityEngine; 


public interface IUseable {
	void UseItem();
}
