/*
 * Empty MonoBehaviour with no members; attaching it adds no behaviour.
 */
using UnityEngine;

public class ChallengeModeBtn : MonoBehaviour
{

}
