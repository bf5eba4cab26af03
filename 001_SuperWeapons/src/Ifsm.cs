/*
 * Declares IFsm, whose implementers supply a parameterless fsmInit method.
 */
using UnityEngine;

public interface IFsm {

	void fsmInit();
}
