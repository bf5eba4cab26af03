/*
 * Contract with one parameterless Shoot method that implementers provide.
 */
using UnityEngine; 


public interface IShootable {

	void Shoot();
}
