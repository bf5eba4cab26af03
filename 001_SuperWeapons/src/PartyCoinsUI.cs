/*
 * Declares an empty MonoBehaviour with no fields or behavior.
 */
using UnityEngine;
using KGFUtils.Settings;
using PathologicalGames;
using KGFUtils;
using Holoville.HOTween;
using UnityEngine.UI;

public class PartyCoinsUI : MonoBehaviour {
}
