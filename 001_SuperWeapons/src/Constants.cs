/*
 * Gathers the game's fixed values as static readonly fields in nested static classes, which the
 * rest of the game reads by name; SceneBuilder, for one, compares the requested scene against
 * C_SCENE_NAMES and makes TOTAL_SHEEPS sheep. Many values are built from others when their class
 * first initializes: keys by prefixing "U_" or "e_", and arrays and dictionaries from the name
 * fields. Static readonly initializers of one class run in textual order, so a field must stay
 * below any same-class field it reads. Collection initializers throw on a duplicate dictionary
 * key, and that fails the whole class's initialization on first use.
 */
using System.Collections.Generic;

// The game's constants: scene names, resource paths, PlayerPrefs keys, enemy and weapon numbers,
// unlock names and prices. Strings that other code also writes as literals must stay equal to them.
namespace Constants
{
	// No member is named by the game: initPartyMode, the only user, has no caller.
	public enum PARTY_MODE_TYPES
	{
	}

	// Number of rounds of a two player party.
	public enum MULTIPLAYER_TYPES
	{
		/// <summary>
		/// Each value equals its round count, so casting to int gives the rounds to play: THREE
		/// gives 3. NONE is 0, the enum's default, so a field of this type that is never assigned
		/// reads as NONE. No member has 2 or 4, and casting such a number gives a value equal to
		/// none of these names.
		/// </summary>
		NONE	= 0,
		ONE		= 1,
		THREE	= 3,
		FIVE	= 5
	}

	/// <summary>
	/// These are static readonly rather than const, so they cannot be switch case labels. Code
	/// compares them with ==, which for strings is ordinal and case-sensitive, so each must match
	/// its scene's name letter for letter.
	/// </summary>
	public static class C_SCENE_NAMES
	{
		public static readonly string Menu					= "Menu";	// splashscreen loads "Menu" by name
		/// <summary>
		/// SceneBuilder.BuildGameScene builds the game objects only for the six names from here to
		/// MULTIPLAYER, and adds the sheep column only for CHALLANGE_MODE_LEVEL and
		/// CHALLENGE_BOSS_LEVEL. For any other name it returns with its built flag untouched.
		/// </summary>
		public static readonly string InfiniteMode			= "InfiniteMode";
		public static readonly string CHALLANGE_MODE_LEVEL	= "ChallengeMode";
		public static readonly string CHALLENGE_BOSS_LEVEL	= "ChallengeBoss";
		public static readonly string HARCORE				= "Hardcore";
		public static readonly string PARTY					= "Party";
		public static readonly string MULTIPLAYER			= "Multiplayer";
		/// <summary>
		/// Menu and the names from here down are not game scenes. BuildGameScene returns at once
		/// for them, so that path builds no camera shake, fence, edge trigger or Game object for
		/// them.
		/// </summary>
		public static readonly string SETTINGS				= "Settings";
		public static readonly string STORE					= "Store";
		public static readonly string Stats					= "Stats";
		public static readonly string WEAPONS				= "Weapons";
		public static readonly string LeaderBoard			= "LeaderBoard";
		public static readonly string ACHIEVEMENT_CENTER	= "Achievements";
	}

	public static class C_GAME_CONSTANTS
	{
		public static class MODES
		{
			public static readonly string INFINITE			= "INFINITE";
			public static readonly string CHALLENGE			= "CHALLENGE";
			/// <summary>
			/// Mode strings are a separate set from the scene names. This HARCORE is "HARDCORE",
			/// while C_SCENE_NAMES.HARCORE is "Hardcore", and a case-sensitive comparison of the
			/// two is false. So a mode must never be tested against a scene constant, or the
			/// reverse.
			/// </summary>
			public static readonly string HARCORE			= "HARDCORE";
			public static readonly string PARTY				= "PARTY";
			public static readonly string PARTY_MULTIPLAYER	= "PARTY_MULTIPLAYER";
			// Empty, like the mode of a game that never set one (Utility.itsUpgradeWeaponGame).
			public static readonly string NOT_DEFINED		= "";
		}

		/// <summary>
		/// SceneBuilder.GameScene does not read this count; it places one fence piece per entry of
		/// its own six-value laneDen array. A different lane count must be matched there, or the
		/// fence pieces stop lining up one to one with the lanes.
		/// </summary>
		public static readonly int NO_OF_LANES_IN_LEVEL						= 6;
		// Six grid sizes are added to the list it sizes (Wavemanager).
		public static readonly int NO_OF_DIFFERENT_ENEMY_WAVE_LENGTHS_SUPPORTED	= 6;
		// The challenge data gives each enemy its own position; the grid path swaps row and column.
		public static readonly bool CHALLENGE_MODE_GRID_ON					= false;
		public static readonly int MAX_WAVES_SUPPORTED						= 1000;	// chosen
		// The smallest wave (WAVE1) has 3 enemies, so the index never goes below 0.
		public static readonly int TRIGGER_ENEMY_FOR_NEXT_WAVE				= 3;
		/// <summary>
		/// SceneBuilder.Sheep makes this many sheep in one column, half a unit in from the left
		/// edge, the first 1 unit below the top and each next one 0.9 lower. On a world 10 units
		/// high the first sits at y = 4 and the tenth at 5 - 1 - 9 × 0.9 = -4.1, just above the
		/// bottom edge at -5. More sheep would go below that edge on such a world.
		/// </summary>
		public static readonly int TOTAL_SHEEPS								= 10;
		/// <summary>
		/// Equals the level selector's 5 pages × 3 rows × 4 columns = 60 tiles, and also
		/// V_A_COMPLETE_CHALLANGES_3STARS_L2. The three are separate literals, so a change to the
		/// level count must be made in all of them.
		/// </summary>
		public static readonly int LASTLEVEL_CHALLENGE						= 60;
		public static readonly int UPGRADE_LEVEL_0							= 0;
		// Largest carry count Player.upgradeWeaponBoxTo accepts.
		public static readonly int MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE		= 5;
		/// <summary>
		/// The full-bag achievement's V_A_NO_OF_ACTIVE_WEAPONS repeats the large bag's 5 as its own
		/// literal instead of reading MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE. Changing the large bag
		/// size therefore leaves that achievement still asking for 5.
		/// </summary>
		public static readonly int MAXIMUM_PLAYER_SHOOT_WEAPONS_SMALL		= 3;	// chosen
		/// <summary>
		/// Seven nines, the largest seven-digit number, and far below int.MaxValue (2147483647), so
		/// the cap fits an int score with room to spare.
		/// </summary>
		public static readonly int MAX_POINTS_IN_GAME						= 9999999;	// chosen
		public static readonly int FENCE_HEALTH								= 3;	// chosen
		public static readonly int HEALTHPOTION_L1							= 20;	// chosen
		// Divisors of the screen width/height in world units (chosen): the player stands an eighth
		// of the width in from the left edge, and touch moves keep a fifth/eighth off the edges.
		public static readonly float PLAYER_STARTING_X						= 8f;
		/// <summary>
		/// SceneBuilder lays the world out centred on zero. On a screen 18 units wide, the player
		/// stands 18 / 8 = 2.25 units in from the left edge, at x = -6.75. That is left of the
		/// fence at -9 + 18 / 4.2 ≈ -4.71. On a world 10 units high, PLAYER_MIN_Y's fifth is 2
		/// units and PLAYER_MAX_Y's eighth is 1.25.
		/// </summary>
		public static readonly float PLAYER_MIN_Y							= 5f;
		public static readonly float PLAYER_MAX_Y							= 8f;
		public static readonly float UI_Z_VALUE								= -1f;	// chosen
		// Placeholders: no published page or picture.
		public static readonly string GALBEREL_LINK							= "http://www.example.com/game";
		public static readonly string ANDROID_FACEBOOK_SHARE_PIC			= "http://www.example.com/game/share.png";
	}

	/// <summary>
	/// The value is a divisor of the width: on a screen 18 units wide, the weapon bar sits a
	/// quarter of that, 4.5 units, in from the left edge.
	/// </summary>
	public static class C_GAMEPLAY_UI
	{
		// The weapon bar sits a quarter of the screen width in from the left edge (chosen).
		public static readonly float healthbar_weaponbarXPosDen	= 4f;
	}

	public static class C_MATH
	{
		/// <summary>
		/// As a static readonly field, this 1 is read at run time. It cannot appear where C# needs
		/// a constant expression, such as a case label or a default parameter value.
		/// </summary>
		public static readonly int ONE	= 1;
	}

	public static class C_UP_DOWN
	{
		/// <summary>
		/// Compared case-sensitively, like every string here, so "up" or "Down" equals neither
		/// constant.
		/// </summary>
		public static readonly string UP	= "UP";
		public static readonly string DOWN	= "DOWN";
	}

	/// <summary>
	/// STARTING_HEALTH_NORMAL is the 100 that C_ENEMY.ATTACKPWR counts out of. From full health, 20
	/// small fireballs of 5 or 10 big ones of 10 bring a player to 0.
	/// </summary>
	public static class C_PLAYER
	{
		// HealthManager.getHealth reports at most 100.
		public static readonly int STARTING_HEALTH_NORMAL	= 100;
		// A lane move takes 0.2 s at factor 5 and half that at 10 (Player.cs).
		public static readonly float MOVEMENT_FACTOR_NORMAL	= 5f;
		public static readonly float MOVEMENT_FACTOR_SPEED	= 10f;
		/// <summary>
		/// As a fraction of the width, 0.1 on a screen 18 units wide is 1.8 units.
		/// </summary>
		public static readonly float LANE2_X_POSITION		= 0.1f;	// chosen, fraction of the width
	}

	// Percentages for ExtRandom<int>.Chance (chosen).
	public static class C_GENERIC_PROBABILITIES
	{
		/// <summary>
		/// Read as percentages, LOW is about one success in five tries, GOOD an even chance,
		/// VERY_HIGH three in four and EXTREME_HIGH nine in ten. All six lie within 0 to 100 and
		/// rise in the order declared.
		/// </summary>
		public static readonly int LOW			= 20;
		public static readonly int AVG			= 40;
		public static readonly int GOOD			= 50;
		public static readonly int HIGH			= 60;
		public static readonly int VERY_HIGH	= 75;
		public static readonly int EXTREME_HIGH	= 90;
	}

	public static class C_PICKUPS
	{
		// Ammo card types spawned by AbstractEnemy.createBasicAmmoCard (1 to 3).
		public static class WEAPON_DOUBLE_BARREL
		{
			/// <summary>
			/// Type 1 of the 1 to 3 range has no named id in this class; only 2 and 3 do.
			/// </summary>
			public static readonly int TYPEID	= 2;
		}
		public static class WEAPON_SHOTGUN
		{
			public static readonly int TYPEID	= 3;
		}
	}

	public static class C_CARDS
	{
		public static class NAMES
		{
			/// <summary>
			/// This is not the same string as BASIC_CARDS.WEAPON_CARD.NAME ("BasicWeaponCard"), and
			/// neither is a card prefab path; those are per weapon, under prefabs/cards in C_Paths.
			/// None of the three can stand in for another.
			/// </summary>
			public static readonly string WEAPON_CARD	= "weaponcard";
		}
		public static class BASIC_CARDS
		{
			public static class WEAPON_CARD
			{
				public static readonly string NAME	= "BasicWeaponCard";
			}
		}
	}

	public static class C_ENEMY
	{
		public static class NAMES
		{
			/// <summary>
			/// NONE is the one name with no entry in C_HISCORE.MONSTER_SCORE_TABLE. A Dictionary
			/// indexer throws KeyNotFoundException for a missing key, so NONE must not be looked up
			/// there that way.
			/// </summary>
			public static readonly string NONE					= "none";
			/// <summary>
			/// Every name from here down is a key of MONSTER_SCORE_TABLE, so two equal strings
			/// would make that table's initializer throw. A name is not always the prefab file
			/// name: HALF_HUMAN_MONSTER is "halfhumanmonster", but its prefab is
			/// prefabs/enemies/halfhuman. Prefab paths must therefore come from C_Paths, not be
			/// built from a name.
			/// </summary>
			public static readonly string SKELETON				= "skeleton";
			public static readonly string SKELETONL2			= "skeletonl2";
			public static readonly string DINO					= "dino";
			public static readonly string DINOL2				= "dinol2";
			public static readonly string FOUR_LEG_MONSTER		= "fourlegmonster";
			public static readonly string FOUR_LEG_MONSTERL2	= "fourlegmonsterl2";
			public static readonly string HALF_HUMAN_MONSTER	= "halfhumanmonster";
			public static readonly string SLIME					= "slime";
			public static readonly string SUKAR					= "sukar";
			public static readonly string BATS					= "bats";
			public static readonly string ZOMBIE_ADAM			= "zombieadam";
			public static readonly string ZOMBIE_BRAIN			= "zombiebrain";
			public static readonly string ZOMBIE_CRAWL			= "zombiecrawl";
			public static readonly string ZOMBIE_GIRL			= "zombiegirl";
			/// <summary>
			/// Bosses are named for levels 10 to 50 in steps of 10. MONSTER_SCORE_TABLE scores each
			/// at 50 times that level, from 500 for BOSS_L10 up to 2500 for BOSS_L50.
			/// </summary>
			public static readonly string BOSS_L10				= "bossl10";
			public static readonly string BOSS_L20				= "bossl20";
			public static readonly string BOSS_L30				= "bossl30";
			public static readonly string BOSS_L40				= "bossl40";
			public static readonly string BOSS_L50				= "bossl50";
		}

		// Chosen: a pistol (power 6) kills a skeleton in 3 shots.
		public static class HEALTH
		{
			/// <summary>
			/// At the pistol's 6 a shot from the heading, shots needed are health / 6, rounded up.
			/// SKELETONL2 (30) takes 5, DINO (36) takes 6, HALFHUMAN_MONSTER (48) exactly 8,
			/// ZOMBIE_ADAM (40) takes 7 (6.67 rounded up) and FOUR_LEG_MONSTER_L2 (90) takes 15.
			/// </summary>
			public static readonly int SKELETON				= 18;
			public static readonly int SKELETONL2			= 30;
			public static readonly int DINO					= 36;
			public static readonly int FOUR_LEG_MONSTER		= 60;
			public static readonly int FOUR_LEG_MONSTER_L2	= 90;
			public static readonly int HALFHUMAN_MONSTER	= 48;
			public static readonly int SLIME_MONSTER		= 24;
			public static readonly int SUKAR_MONSTER		= 30;
			public static readonly int ZOMBIE_ADAM			= 40;
			public static readonly int ZOMBIE_BANDAGE		= 30;
			public static readonly int ZOMBIE_BRAIN			= 30;
			public static readonly int ZOMBIE_GIRL			= 36;
			/// <summary>
			/// Boss health rises by 250 for each ten levels. At 6 a pistol shot, BOSS_L10 takes 84
			/// shots (500 / 6 = 83.3) and BOSS_L50 takes 250. A TIME_BOMB_POWER or LANE_BOMB_POWER
			/// hit of 50 is a tenth of BOSS_L10.
			/// </summary>
			public static readonly int BOSS_L10				= 500;
			public static readonly int BOSS_L20				= 750;
			public static readonly int BOSS_L30				= 1000;
			public static readonly int BOSS_L40				= 1250;
			public static readonly int BOSS_L50				= 1500;
		}

		// World units a second (chosen): about 30 s across an 18 unit wide screen.
		public static class VELOCITIES
		{
			/// <summary>
			/// On the heading's 18-unit screen, crossing time is 18 / speed: SKELETON_L3 at 1.1
			/// takes about 16 s, DINO at 0.5 takes 36 s and SLIME at 0.35 about 51 s. A larger
			/// value is always a faster enemy.
			/// </summary>
			public static readonly float SKELETON				= 0.6f;
			public static readonly float SKELETON_L2			= 0.8f;
			public static readonly float SKELETON_L3			= 1.1f;
			public static readonly float DINO					= 0.5f;
			public static readonly float DINO_L2				= 0.7f;
			public static readonly float FOUR_LEG_MONSTER		= 0.4f;
			public static readonly float FOUR_LEG_MONSTER_L2	= 0.6f;
			public static readonly float HALF_HUMAN_MONSTER		= 0.5f;
			public static readonly float HALF_HUMAN_MONSTER_L2	= 0.7f;
			public static readonly float SLIME					= 0.35f;
			public static readonly float SUKAR					= 0.6f;
		}

		// Coins a kill gives (chosen).
		public static class COIN_VALUE
		{
			/// <summary>
			/// These are single-play kill coins, apart from the points in MONSTER_SCORE_TABLE and
			/// the MULTIPLAYER coin amounts. A skeleton is 1 coin here, 10 points in the score
			/// table and 5 multiplayer coins.
			/// </summary>
			public static readonly int SKELETON				= 1;
			public static readonly int DINO					= 2;
			public static readonly int FOUR_LEG_MONSTERL1	= 3;
			public static readonly int HALF_HUMAN_MONSTER	= 2;
			public static readonly int SUKAR				= 2;
			/// <summary>
			/// Boss coins are named by tier, 1 to 3, not by the level numbers of the BOSS_L names,
			/// and rise by 50 a tier.
			/// </summary>
			public static readonly int BOSSL1				= 50;
			public static readonly int BOSSL2				= 100;
			public static readonly int BOSSL3				= 150;
		}

		// Damage to the player, out of 100 (chosen).
		public static class ATTACKPWR
		{
			/// <summary>
			/// A big fireball hits twice as hard as a small one.
			/// </summary>
			public static readonly int FIREBALL_SMALL	= 5;
			public static readonly int FIREBALL_BIG		= 10;
		}
	}

	/// <summary>
	/// The table is a readonly field, but only the reference is fixed: any code can still add,
	/// change or remove entries, and a change holds for every later reader in the run. Its 19
	/// entries cover every C_ENEMY.NAMES member except NONE. A duplicate key among them would make
	/// the collection initializer throw, and C_HISCORE would fail to initialize on first use.
	/// </summary>
	public static class C_HISCORE
	{
		// Every enemy name that can reach AbstractEnemy.enemyDown; 10 and 20 as EnumData.POINTS_TABLE.
		public static readonly Dictionary<string, int> MONSTER_SCORE_TABLE = new Dictionary<string, int>() {
			{C_ENEMY.NAMES.SKELETON,			10},	{C_ENEMY.NAMES.SKELETONL2,			20},
			{C_ENEMY.NAMES.DINO,				20},	{C_ENEMY.NAMES.DINOL2,				30},
			{C_ENEMY.NAMES.FOUR_LEG_MONSTER,	30},	{C_ENEMY.NAMES.FOUR_LEG_MONSTERL2,	40},
			{C_ENEMY.NAMES.HALF_HUMAN_MONSTER,	25},	{C_ENEMY.NAMES.SLIME,				15},
			{C_ENEMY.NAMES.SUKAR,				15},	{C_ENEMY.NAMES.BATS,				50},
			{C_ENEMY.NAMES.ZOMBIE_ADAM,			15},	{C_ENEMY.NAMES.ZOMBIE_BRAIN,		15},
			{C_ENEMY.NAMES.ZOMBIE_CRAWL,		15},	{C_ENEMY.NAMES.ZOMBIE_GIRL,			15},
			{C_ENEMY.NAMES.BOSS_L10,			500},	{C_ENEMY.NAMES.BOSS_L20,			1000},
			{C_ENEMY.NAMES.BOSS_L30,			1500},	{C_ENEMY.NAMES.BOSS_L40,			2000},
			{C_ENEMY.NAMES.BOSS_L50,			2500}
		};
	}

	public static class C_WEAPON
	{
		// Same names as ChallangeModeData, the EnumData ammo charts and prefabs/WeaponTiles/<name>tile.
		public static class SHOOTABLE_WEAPON_NAMES
		{
			/// <summary>
			/// All eight names map to paths in C_Paths by one pattern. The weapon prefab is
			/// "prefabs/weapons/" plus the name, and the basic weapon card is "prefabs/cards/" plus
			/// the name plus "card", as with gravitygun and gravityguncard. Those paths are
			/// separate literals, so renaming a weapon here means renaming them too.
			/// </summary>
			public static readonly string PISTOL			= "pistol";
			public static readonly string PLASMAGUN			= "plasmagun";
			public static readonly string CHAINGUN			= "chaingun";
			public static readonly string ROCKETLAUNCHER	= "rocketlauncher";
			public static readonly string ELECTRIC_GUN		= "electricgun";
			public static readonly string FLAMETHROWER		= "flamethrower";
			public static readonly string GRAVITYGUN		= "gravitygun";
			/// <summary>
			/// The only shootable name left out of weaponnames; HARDCORE_COIN_TABLE still gives it
			/// a multiplier of 1.
			/// </summary>
			public static readonly string BAZOOKA_GUN		= "bazooka";
		}

		public static class THROW_WEAPON_NAMES
		{
			public static readonly string SIMPLEBOMB		= "simplebomb";
			public static readonly string AREABOMB			= "areabomb";
			/// <summary>
			/// The string is "lanebomb", not a spelling of the field's name, so compare against
			/// this field rather than a literal guessed from the name.
			/// </summary>
			public static readonly string LANEDESTROYERBOMB	= "lanebomb";
			public static readonly string TIMERBOMB			= "timerbomb";
		}

		// The weapons survival drops from the sky; the bazooka has its own drop.
		public static readonly string[] weaponnames = new string[] {
			SHOOTABLE_WEAPON_NAMES.PISTOL, SHOOTABLE_WEAPON_NAMES.PLASMAGUN, SHOOTABLE_WEAPON_NAMES.CHAINGUN,
			SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER, SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN,
			SHOOTABLE_WEAPON_NAMES.FLAMETHROWER, SHOOTABLE_WEAPON_NAMES.GRAVITYGUN
		};

		// Bomb reach in world units (lanes are about 1.2 apart) and damage (chosen).
		public static readonly float SIMPLE_BOMB_DISTANCE_X	= 2f;
		/// <summary>
		/// If a reach is measured out from the bomb, lanes about 1.2 apart mean a Y reach of 1.5
		/// covers the lanes directly above and below, but not two away (2.4). AREA_BOMB_DISTANCE_Y
		/// (2.5) covers two lanes each way, while TIME_BOMB's 2 and METEOR_BOMB's 1.5 cover one
		/// lane each way.
		/// </summary>
		public static readonly float SIMPLE_BOMB_DISTANCE_Y	= 1.5f;
		/// <summary>
		/// Against C_ENEMY.HEALTH, 40 is at least the full health of every non-boss enemy up to
		/// ZOMBIE_ADAM (exactly 40). It falls short of HALFHUMAN_MONSTER (48) and the four-legged
		/// ones (60 and 90).
		/// </summary>
		public static readonly int SIMPLE_BOMB_POWER		= 40;
		public static readonly float AREA_BOMB_DISTANCE_X	= 3f;
		public static readonly float AREA_BOMB_DISTANCE_Y	= 2.5f;
		/// <summary>
		/// Less than the simple bomb's 40, but over a larger area. 30 covers SKELETON, SLIME,
		/// SKELETONL2, SUKAR and the bandage and brain zombies at full health, and falls short of
		/// DINO and ZOMBIE_GIRL at 36.
		/// </summary>
		public static readonly int AREA_BOMB_POWER			= 30;
		public static readonly float AREA_BOMB_RADIUS_X		= 2f;
		public static readonly float AREA_BOMB_RADIUS_Y		= 2f;
		public static readonly float LANE_BOMB_DISTANCE_X	= 20f;	// the whole lane
		/// <summary>
		/// 50 is at least the full health of every non-boss enemy except FOUR_LEG_MONSTER (60) and
		/// FOUR_LEG_MONSTER_L2 (90); HALFHUMAN_MONSTER's 48 is the largest it covers.
		/// </summary>
		public static readonly int LANE_BOMB_POWER			= 50;
		public static readonly float METEOR_BOMB_DISTANCE_X	= 1.5f;
		public static readonly float METEOR_BOMB_DISTANCE_Y	= 1.5f;
		/// <summary>
		/// The only bomb power that reaches FOUR_LEG_MONSTER's 60. FOUR_LEG_MONSTER_L2, at 90,
		/// needs more than one hit from any bomb here.
		/// </summary>
		public static readonly int METEOR_BOMB_POWER		= 60;
		public static readonly float TIME_BOMB_DISTANCE_X	= 2.5f;
		public static readonly float TIME_BOMB_DISTANCE_Y	= 2f;
		public static readonly int TIME_BOMB_POWER			= 50;
	}

	/// <summary>
	/// Keyed by the eight C_WEAPON.SHOOTABLE_WEAPON_NAMES, one entry each, so a throw weapon name
	/// has no entry. As a multiplier, a 10-coin payout becomes 30 with the pistol, 15 with the
	/// flamethrower and 10 with the bazooka.
	/// </summary>
	public static class HARDCORE_MODE_COIN_TABLE
	{
		// Coin multiplier for the one weapon a hardcore run is played with (chosen: weaker pays more).
		public static readonly Dictionary<string, float> HARDCORE_COIN_TABLE = new Dictionary<string, float>() {
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.PISTOL,			3f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.PLASMAGUN,			2.5f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.CHAINGUN,			2f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.ELECTRIC_GUN,		2f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.FLAMETHROWER,		1.5f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN,		1.5f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.ROCKETLAUNCHER,	1.5f},
			{C_WEAPON.SHOOTABLE_WEAPON_NAMES.BAZOOKA_GUN,		1f}
		};
	}

	// Two player party (chosen, except the lifetimes: weaponbar_mp's example is 20).
	public static class MULTIPLAYER
	{
		/// <summary>
		/// A balance of 100 buys ten instant or timer bombs, five area bombs or plasma guns, three
		/// meteor bombs or chain guns (90), or two rockets (80) with 20 left. No single item here
		/// costs more than 40, so any one of them is affordable at the start.
		/// </summary>
		public static readonly int MULTI_STARTING_COINS		= 100;
		/// <summary>
		/// Both sides gain the same 10 each time, so four gains pay for one rocket at 40 and two
		/// pay for an area bomb.
		/// </summary>
		public static readonly int P1COINGAIN				= 10;
		public static readonly int P2COINGAIN				= 10;
		/// <summary>
		/// Over a FIVE-round game of MULTIPLAYER_TYPES, this comes to 5 × 60 = 300 in the same
		/// unit.
		/// </summary>
		public static readonly int SINGLE_ROUND_TIME		= 60;

		/// <summary>
		/// These prices belong to the same five guns that have an _MP prefab in C_Paths and a
		/// LIFETIME below: plasma, electric, chain, gravity and rocket. They rise from 20 for
		/// plasma to 40 for the rocket.
		/// </summary>
		public static readonly int INSTANT_BOMB_COINS		= 10;
		public static readonly int TIMER_BOMB_COINS			= 10;
		public static readonly int AREA_BOMB_COINS			= 20;
		public static readonly int METEOR_BOMB_COINS		= 30;
		public static readonly int PLASMA_GUN_COINS			= 20;
		public static readonly int ELECTRIC_GUN_COINS		= 25;
		public static readonly int CHAIN_GUN_COINS			= 30;
		public static readonly int GRAVITY_GUN_COINS		= 35;
		public static readonly int ROCKET_COINS				= 40;

		/// <summary>
		/// Coin amounts keyed by monster kind, apart from C_ENEMY.COIN_VALUE. A skeleton is 5 here
		/// against 1 in single play, and the four-legged monster 20 against 3.
		/// </summary>
		public static readonly int SKELETON_COINS			= 5;
		public static readonly int DINO_COINS				= 10;
		public static readonly int SUKAR_COINS				= 10;
		public static readonly int HALF_HUMAN_COINS			= 15;
		public static readonly int FOUR_LEG_COINS			= 20;
		public static readonly int ZOMBIE_ADAM_COINS		= 15;
		public static readonly int ZOMBIE_BANDAGE_COINS		= 10;
		public static readonly int ZOMBIE_BRAIN_COINS		= 10;
		public static readonly int ZOMBIE_GIRL_COINS		= 15;

		// Seconds a placed gun lasts.
		public static readonly float ROCKET_LIFETIME		= 20f;
		/// <summary>
		/// All five lifetimes are equal, so no placed gun outlasts another.
		/// </summary>
		public static readonly float CHAIN_GUN_LIFETIME		= 20f;
		public static readonly float GRAVITY_GUN_LIFETIME	= 20f;
		public static readonly float ELECTRIC_GUN_LIFETIME	= 20f;
		public static readonly float PLASMA_GUN_LIFETIME	= 20f;
	}

	/// <summary>
	/// The third location goes by three spellings: its key and store name are "mountains", its
	/// field here is NATURE, and BG.NATURE's path ends in "nature". Each is used as it stands, and
	/// none is built from another.
	/// </summary>
	public static class C_LOCATION_SELECTOR_SURVIVAL
	{
		// PlayerPrefs keys ("true" = locked) and tile names. "U_" + name is the store unlock.
		public static readonly string FOREST		= "forest";
		/// <summary>
		/// Its store unlock UU_CITY is "U_city", priced at 3000 coins in UNLOCK_TO_COST. FOREST,
		/// the one open on a new save, has no unlock entry at all.
		/// </summary>
		public static readonly string CITY			= "city";
		// Sold as the "mountains" unlock (C_UNLOCKS.UU_MOUNTAINS unlocks this location).
		public static readonly string NATURE		= "mountains";
		/// <summary>
		/// Has no entry in C_UNLOCKS.unlockList or UNLOCK_TO_COST and no BG path, so it can be
		/// neither bought nor given a background from these tables.
		/// </summary>
		public static readonly string COMINGSOOM	= "comingsoon";
		// [0] is the one open on a new save; tile i shows prefabs/locations/location(i+1).
		public static readonly string[] locationArr = new string[] {FOREST, CITY, NATURE, COMINGSOOM};
		/// <summary>
		/// Must equal locationArr.Length, and the two are kept in step by hand. A loop over the
		/// array bounded by this count would throw IndexOutOfRangeException if the array were ever
		/// shorter.
		/// </summary>
		public static readonly int NO_OF_LOCATIONS	= 4;
	}

	public static class BG
	{
		/// <summary>
		/// One background per sold location, keyed here by field rather than by the locationArr
		/// string, plus the multiplayer and menu backgrounds.
		/// </summary>
		public static readonly string FOREST			= "prefabs/backgrounds/forest";
		public static readonly string CITY				= "prefabs/backgrounds/city";
		public static readonly string NATURE			= "prefabs/backgrounds/nature";
		public static readonly string MULTIPLAYER		= "prefabs/backgrounds/multiplayer";
		public static readonly string menuBackground	= "prefabs/backgrounds/menu";
	}

	public static class SKY_ITEMS
	{
		public static readonly string coinSky		= "prefabs/skyitems/coin";
		public static readonly string diamondSky	= "prefabs/skyitems/diamond";
	}

	public static class C_LEVEL_SELECTOR
	{
		// 5 pages of 3 rows by 4 columns: the 60 challenge levels.
		public static readonly int NO_OF_PAGES		= 5;
		/// <summary>
		/// 3 × 4 = 12 tiles a page, and 5 pages make 60, which is LASTLEVEL_CHALLENGE. Changing any
		/// of the three puts that product out of step with the level count unless both change.
		/// </summary>
		public static readonly int NO_OF_ROWS		= 3;
		public static readonly int NO_OF_COLUMNS	= 4;

		public static readonly string tilePath				= "prefabs/levelselector/leveltile";
		public static readonly string lockPath				= "prefabs/levelselector/lock";
		public static readonly string starPath				= "prefabs/levelselector/star";
		public static readonly string emptystarPath			= "prefabs/levelselector/emptystar";
		public static readonly string levelLabelPath		= "prefabs/levelselector/levellabel";
		public static readonly string levelIndicator		= "prefabs/levelselector/levelindicator";
		public static readonly string levelIndicatorEmpty	= "prefabs/levelselector/levelindicatorempty";
	}

	public static class C_LEVEL_SELECTOR2
	{
		// Same grid as the first pack: LevelTile spaces both with the first pack's rows and
		// columns, and DataSave seeds the C2_level keys with the first pack's count.
		public static readonly int NO_OF_PAGES		= 5;
		public static readonly int NO_OF_ROWS		= 3;
		public static readonly int NO_OF_COLUMNS	= 4;

		/// <summary>
		/// Only the tile and lock paths have second-pack versions, each with a "2" suffix; this
		/// class has no star, label or indicator paths of its own.
		/// </summary>
		public static readonly string tilePath	= "prefabs/levelselector/leveltile2";
		public static readonly string lockPath	= "prefabs/levelselector/lock2";
	}

	public static class C_MAIN_MENU
	{
		public static readonly string spinButtonLabel	= "prefabs/mainmenu/spinbuttonlabel";
		public static readonly string homeCoinsLabel	= "prefabs/mainmenu/homecoinslabel";
	}

	public static class C_NEW_UI
	{
		public static readonly string headerBackBtn	= "prefabs/newui/backbtn";
		public static readonly string fbLoginBox	= "prefabs/newui/fbloginbox";
		public static readonly string loading		= "prefabs/newui/loading";

		public static class LeaderBoard
		{
			public static readonly string background	= "prefabs/newui/leaderboard/background";
			public static readonly string PlayerScore	= "prefabs/newui/leaderboard/playerscore";
			public static readonly string PlayerName	= "prefabs/newui/leaderboard/playername";
		}
	}

	// Unity tags of the data centre labels.
	public static class C_DATA_CENTER
	{
		/// <summary>
		/// These are Unity tags, like the inf_ui_code and batpos tags that SceneBuilder sets.
		/// Assigning a tag the project's tag list does not define throws at run time, so each
		/// string here must also be defined there.
		/// </summary>
		public static readonly string statsLabelTag			= "statslabel";
		public static readonly string achievementLabelTag	= "achievementlabel";
		public static readonly string characterBioLabelTag	= "charbiolabel";
		public static readonly string leaderBoardTag		= "leaderboardlabel";
		public static readonly string clothingLabelTag		= "clothinglabel";
		public static readonly string weaponsLabelTag		= "weaponslabel";
	}

	/// <summary>
	/// Paths have no file extensions. Most begin with lower-case "prefabs/", while the gameplay UI
	/// group begins with "Prefabs/GameplayUI/". Each is used exactly as written, so a new path
	/// should copy the spelling of its group.
	/// </summary>
	public static class C_Paths
	{
		//player and playfield
		public static readonly string PLAYER_PREFAB				= "prefabs/game/player";
		/// <summary>
		/// These playfield objects have paths, while the edge destroyer, fence pieces and fence
		/// trigger have none: SceneBuilder.GameScene builds those from components in code.
		/// </summary>
		public static readonly string PLAYER_BAG				= "prefabs/game/playerbag";
		public static readonly string NEXT_WAVE_DETECTOR		= "prefabs/game/nextwavedetector";
		public static readonly string BULLET_DESTROYER			= "prefabs/game/bulletdestroyer";
		public static readonly string SPIKE_PREFAB				= "prefabs/game/spike";

		//enemies
		public static readonly string ENEMY_SKELETON_PREFAB			= "prefabs/enemies/skeleton";
		public static readonly string ENEMY_SKELETON_L2_PREFAB		= "prefabs/enemies/skeletonl2";
		public static readonly string ENEMY_DINO_L1_PREFAB			= "prefabs/enemies/dino";
		public static readonly string ENEMY_DINO_L2_PREFAB			= "prefabs/enemies/dinol2";
		public static readonly string ENEMY_4LEGMONSTER_L1_PREFAB	= "prefabs/enemies/fourlegmonster";
		public static readonly string ENEMY_4LEGMONSTER_L2_PREFAB	= "prefabs/enemies/fourlegmonsterl2";
		public static readonly string ENEMY_HALFHUMAN_L1_PREFAB		= "prefabs/enemies/halfhuman";
		public static readonly string ENEMY_HALFHUMAN_L2_PREFAB		= "prefabs/enemies/halfhumanl2";
		public static readonly string ENEMY_SLIME_PREFAB			= "prefabs/enemies/slime";
		public static readonly string ENEMY_SUKAR_PREFAB			= "prefabs/enemies/sukar";
		public static readonly string ENEMY_BAT_PREFAB				= "prefabs/enemies/bat";
		public static readonly string ZOMBIE_ADDAM_PREFAB			= "prefabs/enemies/zombieaddam";
		public static readonly string ZOMBIE_BANDAGE_PREFAB			= "prefabs/enemies/zombiebandage";
		public static readonly string ZOMBIE_BRAIN_PREFAB			= "prefabs/enemies/zombiebrain";
		public static readonly string ZOMBIE_GIRL_PREFAB			= "prefabs/enemies/zombiegirl";
		public static readonly string ENEMY_BOSSL10_PREFAB			= "prefabs/enemies/bossl10";
		public static readonly string ENEMY_BOSSL20_PREFAB			= "prefabs/enemies/bossl20";
		public static readonly string ENEMY_BOSSL30_PREFAB			= "prefabs/enemies/bossl30";
		public static readonly string ENEMY_BOSSL40_PREFAB			= "prefabs/enemies/bossl40";
		public static readonly string ENEMY_BOSSL50_PREFAB			= "prefabs/enemies/bossl50";

		//weapons
		public static readonly string WEAPON_PISTOL_PREFAB				= "prefabs/weapons/pistol";
		public static readonly string WEAPON_PLASMAGUN_PREFAB			= "prefabs/weapons/plasmagun";
		public static readonly string WEAPON_CHAINGUN_PREFAB			= "prefabs/weapons/chaingun";
		public static readonly string WEAPON_ROCKETLAUNCHER_PREFAB		= "prefabs/weapons/rocketlauncher";
		public static readonly string WEAPON_ELECTRIC_GUN_PREFAB		= "prefabs/weapons/electricgun";
		public static readonly string WEAPON_FLAMETHROWER_PREFAB		= "prefabs/weapons/flamethrower";
		public static readonly string WEAPON_GRAVITYGUN_PREFAB			= "prefabs/weapons/gravitygun";
		public static readonly string WEAPON_BAZOOKA_PREFAB				= "prefabs/weapons/bazooka";
		/// <summary>
		/// The _m versions exist only for the five guns that MULTIPLAYER prices and gives
		/// lifetimes. The pistol, flamethrower and bazooka have none, so these paths give no
		/// multiplayer variant of those three.
		/// </summary>
		public static readonly string WEAPON_PLASMAGUN_PREFAB_MP		= "prefabs/weapons/plasmagun_m";
		public static readonly string WEAPON_CHAINGUN_PREFAB_MP			= "prefabs/weapons/chaingun_m";
		public static readonly string WEAPON_ROCKETLAUNCHER_PREFAB_MP	= "prefabs/weapons/rocketlauncher_m";
		public static readonly string WEAPON_ELECTRIC_GUN_PREFAB_MP		= "prefabs/weapons/electricgun_m";
		public static readonly string WEAPON_GRAVITYGUN_PREFAB_MP		= "prefabs/weapons/gravitygun_m";
		public static readonly string BOMB_L3_PREFAB					= "prefabs/weapons/bombl3";

		//bullets
		public static readonly string BULLET_PlASMAGUN_PREFAB		= "prefabs/bullets/plasma";
		public static readonly string BULLET_PlASMAGUN_PREFAB_L2	= "prefabs/bullets/plasmal2";
		public static readonly string BULLET_ROCKETLAUNCHER_PREFAB	= "prefabs/bullets/rocket";
		public static readonly string BULLET_FLAMETHROWER_PREFAB	= "prefabs/bullets/flame";

		//weapon cards falling from the sky
		public static readonly string BASIC_WEAPON_CARD_PISTOL_GUN		= "prefabs/cards/pistolcard";
		public static readonly string BASIC_WEAPON_CARD_PLASMA_GUN		= "prefabs/cards/plasmaguncard";
		public static readonly string BASIC_WEAPON_CARD_CHAIN_GUN		= "prefabs/cards/chainguncard";
		public static readonly string BASIC_WEAPON_CARD_ROCKET_GUN		= "prefabs/cards/rocketlaunchercard";
		public static readonly string BASIC_WEAPON_CARD_ELECTRIC_GUN	= "prefabs/cards/electricguncard";
		public static readonly string BASIC_WEAPON_CARD_FLAME_GUN		= "prefabs/cards/flamethrowercard";
		public static readonly string BASIC_WEAPON_CARD_GRAVITY_GUN		= "prefabs/cards/gravityguncard";
		public static readonly string BASIC_WEAPON_CARD_BAZOOKA			= "prefabs/cards/bazookacard";
		/// <summary>
		/// The spin card is the one card path that is not "prefabs/cards/" plus a weapon name plus
		/// "card".
		/// </summary>
		public static readonly string SPIN_CARD							= "prefabs/cards/spincard";

		//effects
		public static readonly string DAMAGE_EFFECT				= "prefabs/effects/damage";
		public static readonly string EFFECT_WHITE_CLOUD		= "prefabs/effects/whitecloud";
		public static readonly string PE_SIMPLE_BOMB_PREFAB		= "prefabs/effects/simplebomb";
		public static readonly string PE_MEGA_HAMMER_PREFAB		= "prefabs/effects/megahammer";

		//bars and counters
		public static readonly string BAR_BACKGROUND_ENEMY_TEXTURE		= "prefabs/bars/enemybar";
		public static readonly string BAR_BACKGROUND_LEVEL_NO_TEXTURE	= "prefabs/bars/levelbar";
		public static readonly string BAR_BOSS_TEXTURE					= "prefabs/bars/bossbar";
		public static readonly string CURRENT_COIN_COUNT_PREFAB			= "prefabs/bars/coincount";
		public static readonly string CURRENT_COIN_COUNT_PREFAB2		= "prefabs/bars/coincount2";

		//gameplay ui
		public static readonly string healthBar				= "Prefabs/GameplayUI/healthbar";
		public static readonly string PAUSE_BTN				= "Prefabs/GameplayUI/pausebtn";
		public static readonly string speedupBtn			= "Prefabs/GameplayUI/speedupbtn";
		public static readonly string HELP_BUTTON			= "Prefabs/GameplayUI/helpbutton";
		public static readonly string HELP_WINDOW			= "Prefabs/GameplayUI/helpwindow";
		public static readonly string OUT_OF_AMMO_MSG		= "Prefabs/GameplayUI/outofammo";
		public static readonly string RESUME_COUNTDOWN		= "Prefabs/GameplayUI/resumecountdown";
		public static readonly string guestBestScore		= "Prefabs/GameplayUI/guestbestscore";
		public static readonly string hardcoremodenotice	= "Prefabs/GameplayUI/hardcoremodenotice";
		public static readonly string PARTY_RESULTS			= "Prefabs/GameplayUI/partyresults";
		public static readonly string roundselector			= "Prefabs/GameplayUI/roundselector";
		public static readonly string weaponselectorp1		= "Prefabs/GameplayUI/weaponselectorp1";
		public static readonly string monsterselectorp2		= "Prefabs/GameplayUI/monsterselectorp2";
		public static readonly string roundWinnerMessageOBJ	= "Prefabs/GameplayUI/roundwinner";
		public static readonly string nextround				= "Prefabs/GameplayUI/nextround";

		//main menu
		public static readonly string leaderbtn				= "prefabs/mainmenu/leaderbtn";
		public static readonly string SinglePlayerLabel		= "prefabs/mainmenu/singleplayerlabel";
		public static readonly string Menu_Toggle_Btn		= "prefabs/mainmenu/menutogglebtn";
		public static readonly string StoreLabel			= "prefabs/mainmenu/storelabel";
		public static readonly string HomeLabel				= "prefabs/mainmenu/homelabel";
		public static readonly string NoAdsLabel			= "prefabs/mainmenu/noadslabel";
		public static readonly string bangbangpremium		= "prefabs/mainmenu/premiumlabel";
		public static readonly string SPIN_WHEEL			= "prefabs/mainmenu/spinwheel";

		//screen headers
		public static readonly string settingsHeader		= "prefabs/newui/settingsheader";
		public static readonly string storeHeader			= "prefabs/newui/storeheader";
		public static readonly string storeCoinCount		= "prefabs/newui/storecoincount";
		public static readonly string weaponsHeader			= "prefabs/newui/weaponsheader";
		public static readonly string achievementsHeader	= "prefabs/newui/achievementsheader";
		public static readonly string achievementsCount		= "prefabs/newui/achievementscount";
		public static readonly string leaderboardHeader		= "prefabs/newui/leaderboardheader";
		public static readonly string selectLevelHeader		= "prefabs/newui/selectlevelheader";
		public static readonly string selectLocationHeader	= "prefabs/newui/selectlocationheader";

		//message boxes
		public static readonly string okmsgbox				= "prefabs/messages/okmsgbox";
		public static readonly string okmsgbox2				= "prefabs/messages/okmsgbox2";
		public static readonly string oknotogglemsgbox		= "prefabs/messages/oknotogglemsgbox";
		public static readonly string storeokmsgbox			= "prefabs/messages/storeokmsgbox";
		public static readonly string storeoknotogglemsgbox	= "prefabs/messages/storeoknotogglemsgbox";
		public static readonly string emergencymsg			= "prefabs/messages/emergencymsg";
		public static readonly string STORE_CONFIRM_BOX		= "prefabs/messages/storeconfirmbox";
	}

	public static class C_SETTINGS
	{
		// Names of the settings toggles. GameSettings reads "U_" + name (unlocked) and "e_" + name
		// (on); DataSave writes the "e_" keys below. "U_tips" is written by DataSave.loadData, the
		// other "U_" keys are the C_UNLOCKS keys of the same name.
		public static readonly string TIPS				= "tips";
		public static readonly string UNLIMITED_AMMO	= "unlimitedammo";
		public static readonly string SPEED				= "sprint";
		public static readonly string SLOWMO			= "slowmo";
		public static readonly string GOD_MODE			= "godmode";

		/// <summary>
		/// Each "e_" key is built from the name above it, and initializers run in textual order.
		/// Moved above TIPS, this line would read null and store just "e_", because C# string
		/// concatenation treats null as empty.
		/// </summary>
		public static readonly string tips			= "e_" + TIPS;
		/// <summary>
		/// Named infiniteammo but holds "e_unlimitedammo": the key follows UNLIMITED_AMMO's string,
		/// not this field's name.
		/// </summary>
		public static readonly string infiniteammo	= "e_" + UNLIMITED_AMMO;
		public static readonly string speed			= "e_" + SPEED;
		public static readonly string slowmo		= "e_" + SLOWMO;
		public static readonly string godmode		= "e_" + GOD_MODE;

		/// <summary>
		/// Holds the five "e_" keys, not the bare names. The bare names are the ones that take "U_"
		/// and, apart from TIPS, appear in C_UNLOCKS.unlockList. The array is readonly only as a
		/// reference, so its elements can still be overwritten.
		/// </summary>
		public static readonly string[] settingsList = new string[] {tips, infiniteammo, speed, slowmo, godmode};
	}

	/// <summary>
	/// unlockList, UNLOCK_TO_COST and UNLOCK_TYPE below hold the same 19 names, and every name sold
	/// needs all three. Sprint at 500 gives 500 % 10 = 0, so it is paid in coins; removeads at 199
	/// gives 9, so it is paid as 199 cents of money. A money price must therefore never end in 0,
	/// since 200 would be taken as 200 coins. UNLOCK_TYPE is false for the four coin consumables
	/// and coins10000.
	/// </summary>
	public static class C_UNLOCKS
	{
		// Unlock names are store object names; "U_" + name is the PlayerPrefs flag.
		// Bought for coins, used up game by game.
		public static readonly string CCC_COIN_M5X	= "coinmultiplier5x";
		public static readonly string CCC_COIN_M10X	= "coinmultiplier10x";
		/// <summary>
		/// The same string as C_SETTINGS.SPEED, "sprint", so this store item and the settings
		/// toggle share the single "U_sprint" flag; CCC_SLOWMO likewise shares "U_slowmo".
		/// </summary>
		public static readonly string CCC_SPRINT	= C_SETTINGS.SPEED;
		public static readonly string CCC_SLOWMO	= C_SETTINGS.SLOWMO;

		/// <summary>
		/// Each flag is "U_" plus a name, as in "U_coinmultiplier5x". Moved above CCC_COIN_M5X,
		/// this line would read a null field and store just "U_". Names from other classes, as in
		/// UU_CITY, do not depend on order here, because C# runs that class's initializer on first
		/// access.
		/// </summary>
		public static readonly string UU_COIN_MULTIPLIER5X			= "U_" + CCC_COIN_M5X;
		public static readonly string UU_COIN_MULTIPLIER10X			= "U_" + CCC_COIN_M10X;
		public static readonly string UU_SPRINT						= "U_" + CCC_SPRINT;
		public static readonly string UU_SLOWMO						= "U_" + CCC_SLOWMO;
		public static readonly string UU_GODMODE					= "U_" + C_SETTINGS.GOD_MODE;
		public static readonly string UU_UNLIMITEDAMMO				= "U_" + C_SETTINGS.UNLIMITED_AMMO;
		public static readonly string UU_CITY						= "U_" + C_LOCATION_SELECTOR_SURVIVAL.CITY;
		public static readonly string UU_MOUNTAINS					= "U_" + C_LOCATION_SELECTOR_SURVIVAL.NATURE;
		/// <summary>
		/// Written as a literal rather than taken from C_WEAPON's ROCKETLAUNCHER, though both read
		/// "rocketlauncher". A change to the weapon name does not carry into this flag, or into the
		/// "rocketlauncher" entries of the tables below.
		/// </summary>
		public static readonly string UU_ROCKETLAUNCHER				= "U_rocketlauncher";
		public static readonly string UU_HARDCORE					= "U_hardcore";
		public static readonly string UU_MULTIPLAYER				= "U_multiplayer";
		public static readonly string UU_CHALLENGEPACK2				= "U_challengepack2";
		public static readonly string UU_REMOVEADS					= "U_removeads";
		public static readonly string UU_PERMANENTSPEED				= "U_permanentspeed";
		public static readonly string UU_COIN_MULTIPLIERPERMANENT	= "U_coinmultiplierpermanent";
		public static readonly string UU_SECRETWEAPONANDCHEATS		= "U_secretweaponandcheats";
		public static readonly string UU_UNLOCKALLWEAPONANDADS		= "U_unlockallweaponsandads";
		public static readonly string UU_UNLOCKEVERYTHING			= "U_unlockeverything";

		// Games left with each consumable on.
		public static readonly string C_COIN_COIN_MULTIPLIER_ON_FOR	= "COIN_MULTIPLIER_ON_FOR";
		public static readonly string C_COIN_SPEED_ON_FOR			= "SPEED_ON_FOR";
		public static readonly string C_COIN_SLOWMO_ON_FOR			= "SLOWMO_ON_FOR";

		// Every name in the store; a purchase needs its "U_" key to exist. "coins10000" is the
		// coin pack moreCoinMsg buys.
		public static readonly string[] unlockList = new string[] {
			CCC_COIN_M5X, CCC_COIN_M10X, CCC_SPRINT, CCC_SLOWMO, C_SETTINGS.GOD_MODE, C_SETTINGS.UNLIMITED_AMMO,
			C_LOCATION_SELECTOR_SURVIVAL.CITY, C_LOCATION_SELECTOR_SURVIVAL.NATURE, "rocketlauncher", "hardcore",
			"multiplayer", "challengepack2", "removeads", "permanentspeed", "coinmultiplierpermanent",
			"secretweaponandcheats", "unlockallweaponsandads", "unlockeverything", "coins10000"
		};

		// Prices (chosen). A multiple of 10 is paid in coins; any other price is money, in cents
		// (DataSave.checkForUnlock tests cost % 10).
		public static readonly Dictionary<string, int> UNLOCK_TO_COST = new Dictionary<string, int>() {
			{CCC_SPRINT,							500},
			{CCC_SLOWMO,							500},
			{CCC_COIN_M5X,							1000},
			{CCC_COIN_M10X,							2000},
			{C_LOCATION_SELECTOR_SURVIVAL.CITY,		3000},
			{C_LOCATION_SELECTOR_SURVIVAL.NATURE,	5000},
			{"rocketlauncher",						5000},
			{"multiplayer",							5000},
			{"hardcore",							8000},
			{C_SETTINGS.UNLIMITED_AMMO,				10000},
			{C_SETTINGS.GOD_MODE,					15000},
			{"challengepack2",						99},
			{"removeads",							199},
			{"permanentspeed",						199},
			{"coins10000",							199},
			{"coinmultiplierpermanent",				299},
			{"secretweaponandcheats",				299},
			{"unlockallweaponsandads",				499},
			{"unlockeverything",					999}
		};

		// false: a consumable that can be bought again once owned.
		public static readonly Dictionary<string, bool> UNLOCK_TYPE = new Dictionary<string, bool>() {
			{CCC_SPRINT,							false},
			{CCC_SLOWMO,							false},
			{CCC_COIN_M5X,							false},
			{CCC_COIN_M10X,							false},
			{"coins10000",							false},
			{C_LOCATION_SELECTOR_SURVIVAL.CITY,		true},
			{C_LOCATION_SELECTOR_SURVIVAL.NATURE,	true},
			{"rocketlauncher",						true},
			{"multiplayer",							true},
			{"hardcore",							true},
			{C_SETTINGS.UNLIMITED_AMMO,				true},
			{C_SETTINGS.GOD_MODE,					true},
			{"challengepack2",						true},
			{"removeads",							true},
			{"permanentspeed",						true},
			{"coinmultiplierpermanent",				true},
			{"secretweaponandcheats",				true},
			{"unlockallweaponsandads",				true},
			{"unlockeverything",					true}
		};
	}

	/// <summary>
	/// Holds exactly the eight unlocks whose UNLOCK_TO_COST price is not a multiple of 10, that is,
	/// the ones paid in money; each id is "bb_" plus the local name. A money unlock added to the
	/// price table needs its id here as well.
	/// </summary>
	public static class C_STORE
	{
		// Unibill item id of every unlock sold for money (placeholders).
		public static readonly Dictionary<string, string> LOCAL_ID_MAIN_ID = new Dictionary<string, string>() {
			{"challengepack2",			"bb_challengepack2"},
			{"removeads",				"bb_removeads"},
			{"permanentspeed",			"bb_permanentspeed"},
			{"coins10000",				"bb_coins10000"},
			{"coinmultiplierpermanent",	"bb_coinmultiplierpermanent"},
			{"secretweaponandcheats",	"bb_secretweaponandcheats"},
			{"unlockallweaponsandads",	"bb_unlockallweaponsandads"},
			{"unlockeverything",		"bb_unlockeverything"}
		};
	}

	/// <summary>
	/// By the formula, the first save-me costs 500 coins, the second 1000 and the tenth 5000.
	/// </summary>
	public static class C_SAVEME
	{
		// Coins for the n-th save-me in a run: n * 500 (chosen).
		public static readonly int SAVE_ME_MULTIPLIER	= 500;
	}

	public static class C_SOCIAL
	{
		// Placeholders for the in-process server and Facebook stand-ins: no real keys.
		public static readonly string APP42_API_KEY		= "APP42_API_KEY_PLACEHOLDER";
		public static readonly string APP42_SCERET_KEY	= "APP42_SECRET_KEY_PLACEHOLDER";
		public static readonly string FB_APP_ID			= "FB_APP_ID_PLACEHOLDER";

		// Score board names.
		public static readonly string APP42_GAME_NAME_SURVIVAL	= "survival";
		/// <summary>
		/// The survival board's name differs from both the INFINITE mode string and the
		/// InfiniteMode scene name. A board name must therefore be taken from here, not built from
		/// a mode or scene constant.
		/// </summary>
		public static readonly string APP42_GAME_NAME_CHALLENGE	= "challenge";
		public static readonly string APP42_GAME_NAME_HARDCORE	= "hardcore";
		public static readonly string APP42_GAME_NAME_PARTY		= "party";
		// LeaderBoard fills at most 10 rows.
		public static readonly int APP42_MAX_COUNT_LEADERBOARD	= 10;

		// A new save is "Guest" until DataSave makes a "Guest-" name.
		public static readonly string DEFAULT_USERNAME	= "Guest";
		// Stored instead of a Facebook id or auth code when there is none.
		public static readonly string FB_GARBAGE_VALUE	= "garbage";
	}

	/// <summary>
	/// Five fixed arrays of different lengths: 8, 5, 4, 4 and 5 tips. An index into one must stay
	/// below that array's own Length, so an index chosen for one mode does not carry over to
	/// another.
	/// </summary>
	public static class C_TIPS
	{
		public static readonly string[] infiniteTips = new string[] {
			"Keep the monsters away from the sheep.",
			"Swap weapons when one runs out of ammo.",
			"Tap falling coins to collect them.",
			"Weapon cards drop from the sky, grab them.",
			"Big monsters take more hits, use a strong weapon.",
			"Health potions refill your health.",
			"A wave ends early when all its monsters are down.",
			"Spend coins in the store to unlock more."
		};
		public static readonly string[] challengeTips = new string[] {
			"Lose no sheep for three stars.",
			"Every level gives you its own weapons.",
			"A boss waits every tenth level.",
			"Watch your ammo, there is no refill from the sky.",
			"Finish a level to unlock the next one."
		};
		public static readonly string[] hardcoreTips = new string[] {
			"One weapon for the whole run.",
			"Weaker weapons earn more coins.",
			"Do not let a single monster through.",
			"Every shot counts."
		};
		public static readonly string[] partyTips = new string[] {
			"Kill as many monsters as you can before time runs out.",
			"Coins buy bombs and guns.",
			"Bombs hit every monster near them.",
			"A monster that gets through ends the party."
		};
		public static readonly string[] multiplayerTips = new string[] {
			"Player one places weapons, player two sends monsters.",
			"Each kill earns player one coins.",
			"Each monster that gets through earns player two coins.",
			"Placed guns run down after a while.",
			"Win more rounds than the other player."
		};
	}

	public static class C_ACHIEVEMENTS
	{
		// Achievement keys: the NotificationList names and the PlayerPrefs keys ("true" when done).
		public static readonly string A_kill100_enemies			= "A_kill100_enemies";
		/// <summary>
		/// Each key's string is the field's own name, so the constant and the stored PlayerPrefs
		/// key read alike. If a string changes, progress saved under the old key is no longer found
		/// under the new one.
		/// </summary>
		public static readonly string A_kill5000_enemies		= "A_kill5000_enemies";
		public static readonly string A_kill100_pistol			= "A_kill100_pistol";
		public static readonly string A_kill100_gravitygun		= "A_kill100_gravitygun";
		public static readonly string A_kill100_plasma			= "A_kill100_plasma";
		public static readonly string A_kill100_rocket			= "A_kill100_rocket";
		public static readonly string A_kill100_chaingun		= "A_kill100_chaingun";
		public static readonly string A_diein15sec				= "A_diein15sec";
		public static readonly string A_collect_5000coins		= "A_collect_5000coins";
		public static readonly string A_collect_10000coins		= "A_collect_10000coins";
		public static readonly string A_collect_local_1000coins	= "A_collect_local_1000coins";
		public static readonly string A_block_ebullets100		= "A_block_ebullets100";
		public static readonly string A_equip_all_weapons		= "A_equip_all_weapons";
		public static readonly string A_touch_monster_10		= "A_touch_monster_10";
		public static readonly string A_survive_10_waves		= "A_survive_10_waves";
		public static readonly string A_survive_30_waves		= "A_survive_30_waves";
		public static readonly string A_survive_50_waves		= "A_survive_50_waves";
		public static readonly string A_survive_10_nohit		= "A_survive_10_nohit";
		public static readonly string A_kill_30_1min			= "A_kill_30_1min";
		public static readonly string A_kill_50_fence			= "A_kill_50_fence";
		public static readonly string A_complete_10cha_3stars	= "A_complete_10cha_3stars";
		public static readonly string A_complete_all_cha_3stars	= "A_complete_all_cha_3stars";
		public static readonly string A_use_pistol_5waves		= "A_use_pistol_5waves";
		public static readonly string A_move_500_lane			= "A_move_500_lane";

		/// <summary>
		/// All 24 keys, in declaration order. It must stay below them: a static readonly array
		/// initialized before the fields it names would read those fields as null and store nulls.
		/// </summary>
		public static readonly string[] achievementList = new string[] {
			A_kill100_enemies, A_kill5000_enemies, A_kill100_pistol, A_kill100_gravitygun, A_kill100_plasma,
			A_kill100_rocket, A_kill100_chaingun, A_diein15sec, A_collect_5000coins, A_collect_10000coins,
			A_collect_local_1000coins, A_block_ebullets100, A_equip_all_weapons, A_touch_monster_10,
			A_survive_10_waves, A_survive_30_waves, A_survive_50_waves, A_survive_10_nohit, A_kill_30_1min,
			A_kill_50_fence, A_complete_10cha_3stars, A_complete_all_cha_3stars, A_use_pistol_5waves,
			A_move_500_lane
		};

		// Names of the achievement Texts in the achievement centre, and the key each one shows.
		public static readonly Dictionary<string, string> ACH_ACTUAL_NAME_TO_NAME = new Dictionary<string, string>() {
			{"ach_kill100_enemies",			A_kill100_enemies},
			{"ach_kill5000_enemies",		A_kill5000_enemies},
			{"ach_kill100_pistol",			A_kill100_pistol},
			{"ach_kill100_gravitygun",		A_kill100_gravitygun},
			{"ach_kill100_plasma",			A_kill100_plasma},
			{"ach_kill100_rocket",			A_kill100_rocket},
			{"ach_kill100_chaingun",		A_kill100_chaingun},
			{"ach_diein15sec",				A_diein15sec},
			{"ach_collect_5000coins",		A_collect_5000coins},
			{"ach_collect_10000coins",		A_collect_10000coins},
			{"ach_collect_local_1000coins",	A_collect_local_1000coins},
			{"ach_block_ebullets100",		A_block_ebullets100},
			{"ach_equip_all_weapons",		A_equip_all_weapons},
			{"ach_touch_monster_10",		A_touch_monster_10},
			{"ach_survive_10_waves",		A_survive_10_waves},
			{"ach_survive_30_waves",		A_survive_30_waves},
			{"ach_survive_50_waves",		A_survive_50_waves},
			{"ach_survive_10_nohit",		A_survive_10_nohit},
			{"ach_kill_30_1min",			A_kill_30_1min},
			{"ach_kill_50_fence",			A_kill_50_fence},
			{"ach_complete_10cha_3stars",	A_complete_10cha_3stars},
			{"ach_complete_all_cha_3stars",	A_complete_all_cha_3stars},
			{"ach_use_pistol_5waves",		A_use_pistol_5waves},
			{"ach_move_500_lane",			A_move_500_lane}
		};
		/// <summary>
		/// Takes the 24 Text names from the dictionary's Keys, and must stay below
		/// ACH_ACTUAL_NAME_TO_NAME. Above it, the dictionary would still be null, new
		/// List&lt;string&gt;(null) would throw ArgumentNullException, and C_ACHIEVEMENTS would
		/// fail with a TypeInitializationException on first use. Each Text name is "ach_" plus the
		/// key without its "A_", as ach_kill_30_1min for A_kill_30_1min.
		/// </summary>
		public static readonly string[] achievementTestNameList = new List<string>(ACH_ACTUAL_NAME_TO_NAME.Keys).ToArray();

		// Thresholds, as the names say.
		public static readonly int V_A_KILL_REQD_1					= 100;
		/// <summary>
		/// Each threshold pairs with one key. V_A_SERIOUSLY_KILL is the 5000 of A_kill5000_enemies,
		/// fifty times V_A_KILL_REQD_1, and the five weapon thresholds each match one A_kill100_
		/// key.
		/// </summary>
		public static readonly int V_A_SERIOUSLY_KILL				= 5000;
		public static readonly int V_A_PISTOL_KILLS_1				= 100;
		public static readonly int V_A_GRAVITYGUN_KILLS_1			= 100;
		public static readonly int V_A_PLASMAGUN_KILLS_1			= 100;
		public static readonly int V_A_ROCKET_KILLS_1				= 100;
		public static readonly int V_A_CHAINGUN_KILLS_1				= 100;
		/// <summary>
		/// The 15 also appears inside the key A_diein15sec and in its banner text, so a new value
		/// here leaves both still saying 15.
		/// </summary>
		public static readonly int V_A_DIE_INSECONDS				= 15;
		/// <summary>
		/// The one-run coin threshold, paired with A_collect_local_1000coins, whose banner says "in
		/// one run"; the 5000 and 10000 thresholds have no such wording.
		/// </summary>
		public static readonly int V_A_COLLECT_REQD_COINS1000		= 1000;
		public static readonly int V_A_COLLECT_REQD_COINS5000		= 5000;
		public static readonly int V_A_COLLECT_REQD_COINS10000		= 10000;
		public static readonly int V_A_BLOCK_REQD_BULLETS			= 100;
		// A full bag (MAXIMUM_PLAYER_SHOOT_WEAPONS_LARGE).
		public static readonly int V_A_NO_OF_ACTIVE_WEAPONS			= 5;
		public static readonly int V_A_TOUCH_REQD_MONSTER			= 10;
		public static readonly int V_A_SURVIVE_REQD10				= 10;
		public static readonly int V_A_SURVIVE_REQD30				= 30;
		public static readonly int V_A_SURVIVE_REQD50				= 50;
		public static readonly int V_A_SURVIVE_REQD_NO_HIT			= 10;
		public static readonly int V_A_KILLED_IN_1_MIN				= 30;
		public static readonly int V_A_NO_FENCE_REQD_REMOVED		= 50;
		/// <summary>
		/// Ten of the 60 first-pack levels; the L2 threshold below asks for all of them.
		/// </summary>
		public static readonly int V_A_COMPLETE_CHALLANGES_3STARS_L1	= 10;
		// All levels of the first pack.
		public static readonly int V_A_COMPLETE_CHALLANGES_3STARS_L2	= 60;
		/// <summary>
		/// Counted in lanes, as the banner says. At MOVEMENT_FACTOR_NORMAL a lane move takes 0.2 s,
		/// so 500 moves take at least 100 s of moving.
		/// </summary>
		public static readonly int V_A_DISTANCE_MOVE_REQD			= 500;

		// PlayerPrefs keys of the counters.
		public static readonly string PP_TOTAL_COIN_COUNT			= "TOTAL_COIN_COUNT";
		/// <summary>
		/// Counter keys are plain upper-case names with no "A_", "U_" or "e_" prefix, so none can
		/// equal an achievement, unlock or setting key. Of the 35 keys here, all but
		/// HEALTHPACK_USED and the four DIED_IN_SEC keys appear in gameDataVars.
		/// </summary>
		public static readonly string PP_TOTAL_KILLS				= "TOTAL_KILLS";
		public static readonly string PP_TOTAL_ACHIEVEMENTS_DONE	= "TOTAL_ACHIEVEMENTS_DONE";
		public static readonly string PP_TOTAL_CRATE_HIT			= "TOTAL_CRATE_HIT";
		public static readonly string PP_TOTAL_WEAPONBOX_GENERATED	= "TOTAL_WEAPONBOX_GENERATED";
		public static readonly string PP_WEAPON_PICKED				= "WEAPON_PICKED";
		public static readonly string PP_SKELETON_KILLS				= "SKELETON_KILLS";
		public static readonly string PP_DINO_KILLS					= "DINO_KILLS";
		public static readonly string PP_FOUR_LEG_KILLED			= "FOUR_LEG_KILLED";
		public static readonly string PP_HH_KILLS					= "HALF_HUMAN_KILLS";
		public static readonly string PP_PISTOL_KILLS				= "PISTOL_KILLS";
		public static readonly string PP_PLASMA_KILLS				= "PLASMA_KILLS";
		public static readonly string PP_ROCKET_KILLS				= "ROCKET_KILLS";
		public static readonly string PP_CHAINGUN_KILLS				= "CHAINGUN_KILLS";
		public static readonly string PP_GG_KILLS					= "GRAVITYGUN_KILLS";
		public static readonly string PP_ONE_MIN_KILLS				= "ONE_MIN_KILLS";
		public static readonly string PP_KILLS_WO_DES_FENCE			= "KILLS_WO_DES_FENCE";
		public static readonly string PP_WAVES_SUR_COUNT			= "WAVES_SUR_COUNT";
		public static readonly string PP_WAVES_SUR_NOHIT_COUNT		= "WAVES_SUR_NOHIT_COUNT";
		public static readonly string PP_PISTOL_WAVES				= "PISTOL_WAVES";
		public static readonly string PP_CHAL_COUNT					= "CHAL_COUNT";
		public static readonly string PP_CHAL_COUNT2				= "CHAL_COUNT2";
		public static readonly string PP_CHAL_3STAR_COUNT			= "CHAL_3STAR_COUNT";
		public static readonly string PP_LANE_SWITCH_COUNT			= "LANE_SWITCH_COUNT";
		public static readonly string PP_TOCUHED_COUNT				= "TOUCHED_COUNT";
		public static readonly string PP_BULLET_BLOCK_COUNT			= "BULLET_BLOCK_COUNT";
		public static readonly string PP_MAX_WEAPONS_ACTIVE			= "MAX_WEAPONS_ACTIVE";
		public static readonly string PP_NO_OF_TIMES_AMMO_OVER		= "NO_OF_TIMES_AMMO_OVER";
		public static readonly string PP_NO_OF_TIMES_RELOAD_PRESSED	= "NO_OF_TIMES_RELOAD_PRESSED";
		public static readonly string PP_AD_CLICKED					= "AD_CLICKED";
		public static readonly string PP_HEALTHPACKUSED				= "HEALTHPACK_USED";
		public static readonly string PP_DIED_IN_SEC				= "DIED_IN_SEC";
		public static readonly string PP_DIED_IN_SEC_MIN			= "DIED_IN_SEC_MIN";
		public static readonly string PP_DIED_IN_SEC_MAX			= "DIED_IN_SEC_MAX";
		public static readonly string PP_DIED_IN_SEC_AVG			= "DIED_IN_SEC_AVG";

		// The int counters a new save starts at 0 (the died-in times are floats, set on their own).
		public static readonly string[] gameDataVars = new string[] {
			PP_TOTAL_COIN_COUNT, PP_TOTAL_KILLS, PP_TOTAL_ACHIEVEMENTS_DONE, PP_TOTAL_CRATE_HIT,
			PP_TOTAL_WEAPONBOX_GENERATED, PP_WEAPON_PICKED, PP_SKELETON_KILLS, PP_DINO_KILLS, PP_FOUR_LEG_KILLED,
			PP_HH_KILLS, PP_PISTOL_KILLS, PP_PLASMA_KILLS, PP_ROCKET_KILLS, PP_CHAINGUN_KILLS, PP_GG_KILLS,
			PP_ONE_MIN_KILLS, PP_KILLS_WO_DES_FENCE, PP_WAVES_SUR_COUNT, PP_WAVES_SUR_NOHIT_COUNT, PP_PISTOL_WAVES,
			PP_CHAL_COUNT, PP_CHAL_COUNT2, PP_CHAL_3STAR_COUNT, PP_LANE_SWITCH_COUNT, PP_TOCUHED_COUNT,
			PP_BULLET_BLOCK_COUNT, PP_MAX_WEAPONS_ACTIVE, PP_NO_OF_TIMES_AMMO_OVER, PP_NO_OF_TIMES_RELOAD_PRESSED,
			PP_AD_CLICKED
		};

		// In-game banner text and icon sprite of each achievement.
		public static class S_A_KILL_100_ENEMIES
		{
			/// <summary>
			/// Each banner repeats its threshold as a literal, here 100 against V_A_KILL_REQD_1.
			/// The text does not read the V_A_ field, so changing a threshold means changing the
			/// matching text too.
			/// </summary>
			public static readonly string text		= "Killed 100 monsters!";
			public static readonly string iconPath	= "textures/achievements/kill100enemies";
		}
		public static class S_A_KILL_5000_ENEMIES
		{
			public static readonly string text		= "Killed 5000 monsters!";
			public static readonly string iconPath	= "textures/achievements/kill5000enemies";
		}
		public static class S_A_KILL_100_PISTOL
		{
			public static readonly string text		= "100 kills with the pistol!";
			public static readonly string iconPath	= "textures/achievements/kill100pistol";
		}
		public static class S_A_KILL_100_GRAVITYGUN
		{
			public static readonly string text		= "100 kills with the gravity gun!";
			public static readonly string iconPath	= "textures/achievements/kill100gravitygun";
		}
		public static class S_A_KILL_100_PLASMA
		{
			public static readonly string text		= "100 kills with the plasma gun!";
			public static readonly string iconPath	= "textures/achievements/kill100plasma";
		}
		public static class S_A_KILL_100_ROCKET
		{
			public static readonly string text		= "100 kills with the rocket launcher!";
			public static readonly string iconPath	= "textures/achievements/kill100rocket";
		}
		public static class S_A_KILL_100_CHAINGUN
		{
			public static readonly string text		= "100 kills with the chaingun!";
			public static readonly string iconPath	= "textures/achievements/kill100chaingun";
		}
		public static class S_A_DIE_IN_15SEC
		{
			public static readonly string text		= "Died within 15 seconds!";
			public static readonly string iconPath	= "textures/achievements/diein15sec";
		}
		public static class S_A_COLLECT_5000COINS
		{
			public static readonly string text		= "Collected 5000 coins!";
			public static readonly string iconPath	= "textures/achievements/collect5000coins";
		}
		public static class S_A_COLLECT_LOCAL_1000COINS
		{
			public static readonly string text		= "Collected 1000 coins in one run!";
			public static readonly string iconPath	= "textures/achievements/collectlocal1000coins";
		}
		public static class S_A_COLLECT_10000COINS
		{
			public static readonly string text		= "Collected 10000 coins!";
			public static readonly string iconPath	= "textures/achievements/collect10000coins";
		}
		public static class S_A_BLOCK_100_ENEMY_BULLETS
		{
			public static readonly string text		= "Blocked 100 enemy bullets!";
			public static readonly string iconPath	= "textures/achievements/block100bullets";
		}
		public static class S_A_EQUIP_ALL_WEAPONS
		{
			public static readonly string text		= "Carrying a full bag of weapons!";
			public static readonly string iconPath	= "textures/achievements/equipallweapons";
		}
		public static class S_A_TOUCH_MONSTER_10
		{
			public static readonly string text		= "Touched by monsters 10 times!";
			public static readonly string iconPath	= "textures/achievements/touchmonster10";
		}
		public static class S_A_SURVIVE_10WAVES
		{
			public static readonly string text		= "Survived 10 waves!";
			public static readonly string iconPath	= "textures/achievements/survive10waves";
		}
		public static class S_A_SURVIVE_30WAVES
		{
			public static readonly string text		= "Survived 30 waves!";
			public static readonly string iconPath	= "textures/achievements/survive30waves";
		}
		public static class S_A_SURVIVE_50WAVES
		{
			public static readonly string text		= "Survived 50 waves!";
			public static readonly string iconPath	= "textures/achievements/survive50waves";
		}
		public static class S_A_10_WAVES_WO_HIT
		{
			public static readonly string text		= "10 waves without a hit!";
			public static readonly string iconPath	= "textures/achievements/survive10nohit";
		}
		public static class S_A_KILL_30E_1MIN
		{
			public static readonly string text		= "30 kills in one minute!";
			public static readonly string iconPath	= "textures/achievements/kill30in1min";
		}
		public static class S_A_KILL_50_FENCE
		{
			public static readonly string text		= "50 kills without losing a fence!";
			public static readonly string iconPath	= "textures/achievements/kill50fence";
		}
		public static class S_A_COMPLETE_10CHA_3STARS
		{
			public static readonly string text		= "10 challenges with 3 stars!";
			public static readonly string iconPath	= "textures/achievements/complete10cha3stars";
		}
		public static class S_A_COMPLETE_ALL_CHA_3STARS
		{
			public static readonly string text		= "All challenges with 3 stars!";
			public static readonly string iconPath	= "textures/achievements/completeallcha3stars";
		}
		public static class S_A_USE_PISTOL_5_WAVES
		{
			public static readonly string text		= "5 waves with only the pistol!";
			public static readonly string iconPath	= "textures/achievements/usepistol5waves";
		}
		public static class S_A_MOVE_500_LANE
		{
			public static readonly string text		= "Moved 500 lanes!";
			public static readonly string iconPath	= "textures/achievements/move500lane";
		}
		public static class S_A_hit_500crates
		{
			public static readonly string text		= "Hit 500 crates!";
			public static readonly string iconPath	= "textures/achievements/hit500crates";
		}
	}
}
