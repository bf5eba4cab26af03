// The start: what only a challenge scene (ChallengeMode, ChallengeBoss) holds beyond the game scene every mode
// shares (SceneGame.cs). Called with the scene's name and its object tagged Game, at the end of its build.
using UnityEngine;

public static class SceneChallenge
{
	public static void ChallengeExtras(string sceneName, GameObject game)
	{
	}
}
