// Stand-in for the AutoFade script (Unify Community wiki): LoadLevel loads the level with Application.LoadLevel;
// nothing is drawn, so there is no fade.
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	public static void LoadLevel(string aLevelName, float aFadeOutTime, float aFadeInTime, Color aColor)
	{
		Application.LoadLevel(aLevelName);
	}
}
