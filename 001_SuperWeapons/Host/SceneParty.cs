// The start: what only a party scene (Party, Multiplayer) holds beyond the game scene every mode shares (SceneGame.cs).
// Called with the scene's name and its object tagged Game, at the end of its build. Nothing so far: everything a party
// shows (selectors, round selector, cards, bars, turrets, results) is made by OnePlayerParty/twoPlayer from the Assets
// table (AssetsParty.cs).
using UnityEngine;

public static class SceneParty
{
	public static void PartyExtras(string sceneName, GameObject game)
	{
	}
}
