/*
 * Declares an empty MonoBehaviour component with no fields or behavior.
 */
using UnityEngine;
using MiniJSON;
using App42;

public class Achievement : MonoBehaviour {
}
