using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no access modifier, so it is internal to this assembly.
/// </summary>
class Bar2d : MonoBehaviour
{
    GameObject bar;
	// Use this for initialization
	void Awake () {
	}
	
}
