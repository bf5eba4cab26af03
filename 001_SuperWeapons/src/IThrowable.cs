/*
 * Contract with one parameterless Throw method that implementers provide.
 */
using UnityEngine; 


public interface IThrowable {
	void Throw();
}
