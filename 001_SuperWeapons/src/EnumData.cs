/*
 * Gathers the game's shared constants: nested enums for states, weapons, waves, points and reward
 * cards, plus public static dictionaries keyed by strings for wave strength, coin rewards, ammo
 * upgrades, ammo costs and wave difficulty. The enums are used by type name and the dictionaries
 * as static fields, so neither needs an instance. The Instance property creates a GameObject
 * carrying this component on first read, but nothing else here depends on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnumData : MonoBehaviour {

	private static EnumData _enumData   = null;

	/// <summary>
	/// Creates the component lazily on first access; only this getter sets the static field.
	/// </summary>
	public static EnumData Instance{
		get { 			
			if(_enumData == null){
				GameObject o = new GameObject("EnumData");
				_enumData = o.AddComponent<EnumData>();
			}
			return _enumData;
		}
	}

	//COMMON ENUMS FOR THE GAME

	public enum Status{
		Idle,
		Active,
		Dead
	};

	public enum GAME_PLAYER_POS{
		LEFT,
		CENTER
	}

	public enum WAVE_TYPE{
		ENEMY,
		ZOMBIES,
		SUPER,
		BOSS,
		NORMAL = ENEMY	// a normal challenge wave is written as ENEMY
	};

	public enum ASSET_LEVEL{
		BASIC,
		NORMAL,
		COOL,
		AWESOME,
		HELLYES
	}

	public enum WEAPON_TYPE{
		TAP_WEAPON,
		SWIPE_RIGHT_WEAPON,
		SUPER_WEAPONS,
		NONE
	}

	/// <summary>
	/// Several names share one value, such as VERYLOW and CONTINOUS_LOW at 3 or LOW and
	/// CONTINOUS_MEDIUM at 6. The enum cannot tell such names apart, so comparing or switching on
	/// the value treats them alike, and ToString on 3 may return either name.
	/// </summary>
	public enum WEAPON_POWER{
		VERYLOW					=	3,
		LOW						=	6,
		LOW_MEDIUM				=	12,
		MEDIUM					=	18,
		MEDIUM_HIGH				=	25,
		HIGH					=	32,
		VERY_HIGH				=	40,
		EXTREME_HIGH			=	50,

		CONTINOUS_LOW			=	3,
		CONTINOUS_MEDIUM		=	6,
		CONTINOUS_HIGH			=	10,
		CONTINOUS_VERY_HIGH		=	15,

		TOTAL_KILL				=	100,
		BOSS_POWER				=	130
	};

	//MONSTER ENUMS FOR THE GAME

	public enum MONSTER_TYPES{
		SMALL_MONSTERS,		
		BOMB_THROWER,
		ZOMBIE_TYPE
	};

	/// <summary>
	/// Values repeat across size groups: XXS_MEDUIM and XS_SHORT are both 4, XXS_LONG and S_SHORT
	/// both 6, INSANE_MEDIUM and BONUS_SHORT both 35, and INSANE_LONG and BONUS_MEDIUM both 50.
	/// Casting to int gives the number directly, for example (int)M_LONG is 34.
	/// </summary>
	public enum WAVE_GRID_SIZE_X{
		XXS_SHORT = 2,		XXS_MEDUIM = 4,			XXS_LONG = 6,
		XS_SHORT = 4,		XS_MEDIUM = 12,			XS_LONG = 16,
		S_SHORT = 6, 		S_MEDIUM = 17, 			S_LONG = 24,
		M_SHORT = 8,		M_MEDIUM = 23,			M_LONG = 34,
		L_SHORT = 9,		L_MEDIUM = 33,			L_LONG = 48,
		INSANE_SHORT = 11,	INSANE_MEDIUM = 35,		INSANE_LONG = 50,
		BONUS_VERY_SHORT = 25,		
		BONUS_SHORT = 35,		
		BONUS_MEDIUM = 50,		
		BONUS_LONG = 70,
		BONUS_VERY_LONG = 80
	}

	public enum WAVE_DENSITY{
		SPARSE,
		AVERAGE,
		CONJUSTED
	}

	public enum WAVE_DEFAULT_VISIBILITY{
		INVISBLE,
		VISIBLE
	}

	public enum WAVE_DIR{
		LEFT,
		RIGHT,
		RANDOM
	}

	public enum HANDS_POWER{
		BASIC,
		OK,
		GOOD,
		AWESOME,
		FUCKING_AWESOME
	}	

	/// <summary>
	/// Casting to int yields the points, so (int)killedDoubleMonster is 20, twice
	/// killedSimpleMonster.
	/// </summary>
	public enum POINTS_TABLE{
		killedSimpleMonster	=	10,
		killedDoubleMonster	=	20
	}

	public enum POINTS_USED_TABLE{
		boughtSomething		=	200	
	}	

	//ZOMBIE WAVE ENUMS
	public static Dictionary<string,int> WAVE_STRENGTH_D = new Dictionary<string, int>() { 		
		{"WAVE1",	3}, {"WAVE2",	4}, {"WAVE3",	3}, {"WAVE4",	3}, {"WAVE5",	4},
		{"WAVE6",	3},	{"WAVE7",	5}, {"WAVE8",	5}, {"WAVE9",	6}, {"WAVE10",	6},
		{"WAVE11",	5},	{"WAVE12",	6}, {"WAVE13",	6}, {"WAVE14",	5}, {"WAVE15",	6},
		{"WAVE16",	7},	{"WAVE17",	6}, {"WAVE18",	8}, {"WAVE19",	6}, {"WAVE20",	7},
		{"WAVE21",	7},	{"WAVE22",	6}, {"WAVE23",	7}, {"WAVE24",	8}, {"WAVE25",	8},
		{"WAVE26",	7},	{"WAVE27",	8}, {"WAVE28",	7}, {"WAVE29",	8}, {"WAVE30",	8}
	};
	
	//COIN ENUMS
	public static Dictionary<string,int> ENEMY_COIN_CHART  = new Dictionary<string, int>() { 
		
		{"ZOMBIEGIRL", 			15}, 	{"ZOMBIEADDAM", 	10}, 
		{"ZOMBIECRAWL", 		5}, 	{"ZOMBIEHIPPI", 	5},
		{"SKELETONMONSTER", 	3}, 	{"HORNMONSTER",		3},
		{"DRAGONCHAINGUN",		100},	{"DRAGONBLADES",	100}
	};
	
	//WEAPON UPGRADE AMMO ENUMS
	public static Dictionary<string,int> WEAPON_UPGRADE_AMMO_CHART_L1  = new Dictionary<string, int>() { 
		
		{"bazooka", 3}, 		{"pistol", 	30}, 	{"flamethrower", 	50},	{"plasmagun", 		30}, 
		{"rocketlauncher", 10}, {"chaingun", 50}, 	{"gravitygun", 		10},	{"electricgun", 	25}
	};
	
	/// <summary>
	/// Holds the same eight lowercase weapon keys as L1, L3 and the cost chart, with larger numbers
	/// at each level: bazooka goes 3, 4, 5 and pistol goes 30, 50, 100 from L1 to L3. The default
	/// string comparer is case-sensitive, so "Pistol" is not found.
	/// </summary>
	public static Dictionary<string,int> WEAPON_UPGRADE_AMMO_CHART_L2  = new Dictionary<string, int>() { 
		
		{"bazooka", 4}, 		{"pistol", 	50}, 	{"flamethrower", 	70},	{"plasmagun", 		50}, 
		{"rocketlauncher", 15}, {"chaingun", 80}, 	{"gravitygun", 		15},	{"electricgun", 	40}
	};
	
	/// <summary>
	/// Like the other charts, this field is public static and not readonly, so any code can change
	/// its entries or reassign it, and every later reader sees the change.
	/// </summary>
	public static Dictionary<string,int> WEAPON_UPGRADE_AMMO_CHART_L3  = new Dictionary<string, int>() { 
		
		{"bazooka", 5}, 		{"pistol", 	100}, 	{"flamethrower", 	130},	{"plasmagun", 		90}, 
		{"rocketlauncher", 22}, {"chaingun", 140}, 	{"gravitygun", 		35},	{"electricgun", 	80}
	};
	
	//WEAPON AMMO COST ENUM	
	public static Dictionary<string,int> WEAPON_AMMO_COST_CHART  = new Dictionary<string, int>() { 
		
		{"bazooka", 10}, 		{"pistol", 1}, 		{"flamethrower", 	2},{"plasmagun", 	1}, 
		{"rocketlauncher", 4}, 	{"chaingun", 2}, 	{"gravitygun", 		5},{"electricgun", 	3}
	};
	
	//ENEMY DIFFICULTIES	
	public enum ENEMY_DIFFICULTY{
		
		/// <summary>
		/// Each value equals its level number, so (int)Level7 is 7. ToString gives names such as
		/// "Level7", which match keys in WAVE_DIFFICULTY_D.
		/// </summary>
		Level1	=	1,
		Level2	=	2,
		Level3	=	3,
		Level4	=	4,
		Level5	=	5,
		Level6	=	6,
		Level7	=	7,
		Level8	=	8,
		Level9	=	9,
		Level10	=	10
	}	
	
	/// <summary>
	/// Maps thirty "LevelN" keys to numbers that equal N, except for Level5 to Level7, which give
	/// 4, 5 and 6, and Level27 and Level28, which give 25 and 26.
	/// </summary>
	public static Dictionary<string,int> WAVE_DIFFICULTY_D = new Dictionary<string, int>() { 
		
		{"Level1", 	1}, {"Level2", 	2}, {"Level3", 	3}, {"Level4", 	4}, {"Level5" , 	4}, 
		{"Level6",  5}, {"Level7", 	6}, {"Level8", 	8}, {"Level9", 	9}, {"Level10", 	10}, 
		{"Level11", 11}, {"Level12", 	12},{"Level13", 13},{"Level14",   	14},{"Level15",		15},
		{"Level16", 16}, {"Level17", 	17},{"Level18",	18},{"Level19", 	19},{"Level20",		20},
		{"Level21", 21}, {"Level22", 	22},{"Level23",	23},{"Level24", 	24},{"Level25",		25},		
		{"Level26", 26}, {"Level27", 	25},{"Level28",	26},{"Level29", 	29},{"Level30",		30}		
	};
	
	/// <summary>
	/// Only Level1 to Level5 exist here, each mapped to its own number; reading "Level6" through
	/// the indexer throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<string,int> ZOMBIE_WAVE_DIFFICULTY = new Dictionary<string, int>() { 		

		{"Level1", 	1}, {"Level2", 	2}, {"Level3", 	3}, {"Level4" , 	4}, 
		{"Level5", 	5} 		
	};
	

	/**Awesome shots ENUMS**/
	public enum AWESOME_WEAPON_CARD_PROBABILITY
	{
		/// <summary>
		/// In every card PROBABILITY enum, LOW is below AVG and AVG is below HIGH, so comparing the
		/// int values orders them.
		/// </summary>
		LOW = 20,
		AVG = 40,
		HIGH = 70
	}

	public enum AWESOME_WEAPON_CARD_CAN_CONTAIN	
	{
		ROCKETLAUNCHER,
		FLAMETHROWER,
		AREABOMB
	}

		/**Good shots ENUMS**/
	public enum GOOD_WEAPON_CARD_PROBABILITY
	{
		LOW = 20,
		AVG = 45,
		HIGH = 80
	}

	public enum GOOD_WEAPON_CARD_CAN_CONTAIN
	{
		CHAINGUN,
		MEGAHAMMER,
		GRAVITYGUN,
		STICKYBOMB,
		LANEBOMB
	}


		/**Basic shots ENUMS**/
	public enum BASIC_WEAPON_CARD_PROBABILITY
	{
		LOW = 10,
		AVG = 45,
		HIGH = 70
	}

	public enum BASIC_WEAPON_CARD_CAN_CONTAIN
	{
		PLASMAGUN,
		SHIRUKEN,
		SIMPLEBOMB,
		TIMERBOMB
	}

		/**Basic shots ENUMS**/
	public enum BASIC_COIN_CARD_PROBABILITY
	{
		LOW = 20,
		AVG = 50, 
		HIGH = 80	
	}

	public enum BASIC_COIN_CARD_CAN_CONTAIN
	{
		/// <summary>
		/// Every coin and ammo CAN_CONTAIN enum uses the same pair, NORMAL 10 and AWESOME 15. The
		/// weapon CAN_CONTAIN enums instead count up from 0.
		/// </summary>
		NORMAL = 10,
		AWESOME = 15
	}

		/**Good shots ENUMS**/
	public enum GOOD_COIN_CARD_PROBABILITY
	{
		LOW = 25,
		AVG = 50,
		HIGH = 85	
	}

	public enum GOOD_COIN_CARD_CAN_CONTAIN
	{
		NORMAL = 10,
		AWESOME = 15
	}

		/**Awesome shots ENUMS**/
	public enum AWESOME_COIN_CARD_PROBABILITY
	{
		LOW = 20,
		AVG = 45,
		HIGH = 75	
	}

	public enum AWESOME_COIN_CARD_CAN_CONTAIN
	{
		NORMAL = 10,
		AWESOME = 15
	}	

		/**Basic shots ENUMS**/
	public enum BASIC_AMMO_CARD_PROBABILITY
	{
		LOW = 10,
		AVG = 45, 
		HIGH = 70	
	}

	public enum BASIC_AMMO_CARD_CAN_CONTAIN
	{
		NORMAL = 10,
		AWESOME = 15
	}

		/**Good shots ENUMS**/
	public enum GOOD_AMMO_CARD_PROBABILITY
	{
		LOW = 20,
		AVG = 45,
		HIGH = 80	
	}

	public enum GOOD_AMMO_CARD_CAN_CONTAIN
	{
		NORMAL = 10,
		AWESOME = 15
	}

		/**Awesome shots ENUMS**/
	public enum AWESOME_AMMO_CARD_PROBABILITY
	{
		LOW = 20,
		AVG = 45,
		HIGH = 70	
	}

	public enum AWESOME_AMMO_CARD_CAN_CONTAIN
	{
		NORMAL = 10,
		AWESOME = 15
	}

}
