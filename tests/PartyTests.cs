using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Constants;

public class PartyTests : HostTest
{
	static readonly string[] WeaponCards = { "instantbombcard", "timebombcard", "areabombcard", "chainguncard", "meteorbombcard" };
	static readonly string[] MonsterCards = { "skeletonmonstercard", "dinomonstercard", "halfhumanmonstercard", "fourlegmonstercard", "sukarmonstercard" };

	/// <summary>The menu's button, the tips screen, then the five cards of each selector the mode shows.</summary>
	string StartParty(string button, params string[][] picks)
	{
		string output = Run("wait 2", "tap " + button, "wait 1", "tap 640 360", "wait 1");
		foreach (string[] cards in picks) {
			foreach (string card in cards) {
				output += Run("tap " + card);
			}
			output += Run("tap ok", "wait 1");
		}
		return output;
	}

	/// <summary>The two-player party of the given rounds, its first round begun.</summary>
	void StartTwoPlayers(string rounds)
	{
		Assert.Contains("scene: " + C_SCENE_NAMES.MULTIPLAYER, StartParty("multiplayer", WeaponCards, MonsterCards));
		Run("tap " + rounds, "wait 2");
	}

	/// <summary>A touch on the field at a point of the world.</summary>
	void TapWorld(Vector3 world)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(world);
		Run("tap " + (int)s.x + " " + (int)s.y);
	}

	/// <summary>Player 2 arms a monster card and taps the right of the field; the monster placed.</summary>
	Transform PlaceMonster(string card, float y)
	{
		Run("tap " + card);
		TapWorld(new Vector3(6f, y, 0f));
		return Monsters().Select(m => m.transform).OrderBy(t => t.position.x).Last();
	}

	/// <summary>Player 1 drops an instant bomb just before the monster once it has walked into the left half.</summary>
	void BombWhenLeft(Transform monster)
	{
		while (monster.position.x > -0.5f) {
			Run("wait 0.5");
		}
		Run("tap instantbombcard");
		TapWorld(monster.position + new Vector3(-0.5f, 0f, 0f));
		Run("wait 1");
	}

	/// <summary>Runs to the end of the round; the round winner's message.</summary>
	string EndRound()
	{
		while (TextOf("timeleft") != "1") {
			Run("wait 1");
		}
		Run("wait 1.5");
		return GameObject.Find("roundwinner(Clone)").transform.GetChild(1).GetComponent<Text>().text;
	}

	/// <summary>Runs until the next round has begun (its clock shows the full time again).</summary>
	void NextRound()
	{
		while (TextOf("timeleft") != "60") {
			Run("wait 0.5");
		}
	}

	static string TextOf(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	static string Coins(int player)
	{
		return GameObject.FindGameObjectWithTag(player == 2 ? "currenttotalcoincount2" : "currenttotalcoincount").GetComponent<Text>().text;
	}

	/// <summary>The points shown in the results slot of a player and round.</summary>
	static string ResultPoints(int player, int round)
	{
		return GameObject.Find("p" + player + "round" + round).transform.GetChild(0).GetComponent<Text>().text;
	}

	static GameObject[] Monsters()
	{
		return GameObject.FindGameObjectsWithTag("enemy");
	}

	/// <summary>The live monster nearest the left edge.</summary>
	static Transform Leading()
	{
		return Monsters().Select(e => e.transform).OrderBy(t => t.position.x).First();
	}

	static PartyModeCard Card(string name)
	{
		return GameObject.Find(name + "(Clone)").transform.GetChild(1).GetComponent<PartyModeCard>();
	}

	[Fact]
	public void OnePlayerPartyPaysKillsPlacesCardsAndEndsWithItsResult()
	{
		Assert.Contains("scene: " + C_SCENE_NAMES.PARTY, StartParty("party", WeaponCards));
		Run("tap one", "wait 4");
		Assert.Equal("200", Coins(1));
		Assert.NotEmpty(Monsters());

		// An instant bomb a step before the leading monster: 10 coins, each kill pays 20.
		Transform monster = Leading();
		int monsters = Monsters().Length;
		Run("tap instantbombcard");
		TapWorld(monster.position + new Vector3(-0.8f, 0f, 0f));
		Run("wait 1");
		Assert.False(monster);
		int kills = monsters - Monsters().Length;
		Assert.Equal((200 - 10 + 20 * kills).ToString(), Coins(1));
		Assert.False(Card("instantbombcard").isCardActive());

		// A chain gun on the lane of the next monster: 30 coins; it fires at what walks in front of it.
		monster = Leading();
		Run("tap chainguncard");
		TapWorld(new Vector3(monster.position.x - 3f, monster.position.y, 0f));
		Assert.NotNull(GameObject.FindGameObjectWithTag("weaponm"));
		Run("wait 4");
		Assert.False(monster);
		Assert.Equal((200 - 10 - 30 + 20 * (kills + 1)).ToString(), Coins(1));

		// The party ends (by the clock or by a monster getting through) with its result.
		Run("wait 60");
		Assert.True(Find<OnePlayerParty>().isPartyComplete());
		Assert.Matches("(TIME UP|A MONSTER GOT THROUGH)\\nSCORE [1-9]", TextOf("winner"));
	}

	[Fact]
	public void TwoPlayerPartyPlacesEachSidesCardsScoresAndNamesTheWinner()
	{
		StartTwoPlayers("one");
		Assert.Equal("60", TextOf("timeleft"));

		// Player 2's monsters go on the right, paid from player 2's coins; a weapon tapped there is not placed.
		Transform skeleton = PlaceMonster("skeletonmonstercard", 0.5f);
		PlaceMonster("dinomonstercard", -2f);
		PlaceMonster("sukarmonstercard", 2f);
		Assert.Equal(3, Monsters().Length);
		Assert.Equal((100 - 5 - 10 - 10).ToString(), Coins(2));
		Run("tap instantbombcard");
		TapWorld(new Vector3(3f, 0.5f, 0f));
		Run("wait 1");
		Assert.Equal(3, Monsters().Length);
		Assert.Equal("100", Coins(1));

		// Player 1's bomb on the left: the kill is player 1's point and 10 coins.
		BombWhenLeft(skeleton);
		Assert.False(skeleton);
		Assert.Equal("1", TextOf("player1score"));
		Assert.Equal((100 - 10 + 10).ToString(), Coins(1));

		// The other two get across: player 2's points. The round names its winner, and, being the last, the
		// results name the overall winner.
		Assert.Equal("PLAYER2 WINS ROUND 1", EndRound());
		Assert.Equal("250", Coins(1));
		Assert.Equal("1", ResultPoints(1, 1));
		Assert.Equal("2", ResultPoints(2, 1));
		Assert.Equal("PLAYER 2 WINS", TextOf("winner"));
	}

	[Fact]
	public void ACardTheCoinsDoNotCoverArmsNothingUntilTheyDo()
	{
		StartTwoPlayers("three");
		Run("tap chainguncard");
		TapWorld(new Vector3(-3f, -3f, 0f));
		Run("tap meteorbombcard");
		TapWorld(new Vector3(-6f, 1f, 0f));
		Run("tap areabombcard");
		TapWorld(new Vector3(-2f, 2f, 0f));
		Assert.Equal("20", Coins(1));
		Run("wait 11");
		Assert.True(Card("meteorbombcard").isDisabled());
		Assert.False(Card("timebombcard").isDisabled());

		Run("tap meteorbombcard");
		TapWorld(new Vector3(-3f, 1f, 0f));
		Assert.Null(GameObject.Find("MeteorBomb"));
		Assert.Equal("20", Coins(1));

		// The round's 150 coins cover it again.
		EndRound();
		NextRound();
		Assert.Equal("170", Coins(1));
		Assert.False(Card("meteorbombcard").isDisabled());
		Run("tap meteorbombcard");
		TapWorld(new Vector3(-3f, 1f, 0f));
		Assert.NotNull(GameObject.Find("MeteorBomb"));
		Assert.Equal("140", Coins(1));
	}

	[Fact]
	public void EachRoundGoesByItsOwnPointsAndThePartyByAllPoints()
	{
		StartTwoPlayers("three");
		BombWhenLeft(PlaceMonster("skeletonmonstercard", 0.5f));
		Assert.Equal("PLAYER1 WINS ROUND 1", EndRound());
		NextRound();
		Assert.Equal("0", TextOf("player1score"));
		BombWhenLeft(PlaceMonster("skeletonmonstercard", 0.5f));
		Assert.Equal("PLAYER1 WINS ROUND 2", EndRound());
		NextRound();

		// Three monsters get across in the last round: player 2 wins it, and the party on points (3 to 2) though
		// player 1 won more rounds.
		PlaceMonster("dinomonstercard", -2f);
		PlaceMonster("sukarmonstercard", 2f);
		PlaceMonster("halfhumanmonstercard", -0.5f);
		Assert.Equal("PLAYER2 WINS ROUND 3", EndRound());
		Assert.Equal(new[] { "1", "0", "1", "0", "0", "3", "0", "0" },
			new[] { ResultPoints(1, 1), ResultPoints(2, 1), ResultPoints(1, 2), ResultPoints(2, 2), ResultPoints(1, 3), ResultPoints(2, 3), ResultPoints(1, 4), ResultPoints(2, 4) });
		Assert.Equal("PLAYER 2 WINS", TextOf("winner"));
	}
}
