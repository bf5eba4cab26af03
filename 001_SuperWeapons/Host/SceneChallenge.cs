// The start: what only a challenge scene (ChallengeMode, ChallengeBoss) holds beyond the game scene every mode
// shares (SceneGame.cs). Called with the scene's name and its object tagged Game, at the end of its build.
//
// Nothing so far: a challenge level finds the shared scene's objects, and everything else it shows (help window
// and button, level or boss bar, bosses, bolts, lane bombs, the level-complete and failed menus, the hand
// tutorial) the game's own code makes from the Assets table (AssetsChallenge.cs). The level selector is the
// host's LevelSelector scene as SceneBuilder.cs builds it.
using UnityEngine;

public static class SceneChallenge
{
	public static void ChallengeExtras(string sceneName, GameObject game)
	{
	}
}
