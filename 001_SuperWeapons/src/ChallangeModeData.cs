/*
 * Holds fixed setup tables for two challenge sequences and also exposes a lazily created component
 * that survives scene loads. The level data sit in static readonly fields of nested structs,
 * grouped as CHALLENGE_n.LEVELm, so a reader reaches any value through its type path without
 * touching an instance. Each level gives a list of weapon names, a one-entry upgrade array, a
 * weapon count derived from that list, ten enemy counts (lvl1 to lvl10), a starting health and two
 * integer arrays of enemy placements. The instance side is separate from the tables: the first
 * read of Instance builds a GameObject, attaches this component and caches it in a static field.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour so it can sit on a GameObject. Its only instance behaviour is
/// surviving scene loads; every table below is static and needs no instance to read.
/// </summary>
public class ChallangeModeData : MonoBehaviour {
	/// <summary>
	/// Backing store for Instance, shared by the whole process. Only the Instance getter writes it
	/// and Awake does not, so a ChallangeModeData added to a scene by any other route is not stored
	/// here, and a later read of Instance builds its own object.
	/// </summary>
	private static ChallangeModeData _ChallangeModeData;
	
	/// <summary>
	/// Unity calls Awake once per component. For a component added to an active GameObject it runs
	/// inside AddComponent, so an object built by Instance is already marked persistent before the
	/// getter returns.
	/// </summary>
	private void Awake() {
		// Marks the whole host GameObject, not just this component, to survive scene loads, so
		// anything else attached to that object survives with it. DontDestroyOnLoad acts on root
		// objects, and the object made in Instance has no parent.
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Lazy accessor: the first read creates the host object and later reads return the cached one.
	/// It takes no lock, and Unity only allows object creation on its main thread, so reads belong
	/// on that thread.
	/// </summary>
	public static ChallangeModeData Instance
	{
		// ?? compares the plain C# reference with null and does not use Unity's overloaded
		// equality, so once cached, the same reference is returned even if its GameObject is
		// destroyed; the persistent object has to stay alive. On the first call the assignment
		// inside the parentheses stores the component returned by AddComponent, and that stored
		// value is also what the whole expression yields.
		get {return _ChallangeModeData ?? (_ChallangeModeData = (new GameObject("ChallangeModeData")).AddComponent<ChallangeModeData>()); }
	}
	
	/// <summary>
	/// Sixty levels, LEVEL1 to LEVEL60. Nothing here creates a CHALLENGE_1 value; the struct has no
	/// instance fields and serves as a naming container. Each nested LEVEL struct has its own
	/// static initialization, so one level's arrays are built no later than the first read of any
	/// static field of that level, and reading one level does not build the others.
	/// </summary>
	public struct CHALLENGE_1 {
		/// <summary>
		/// Smallest layout: five enemies, all in lvl1EnemyCount, two weapons and 100 health. The
		/// same field names, in the same order, repeat in every level below and in CHALLENGE_2, so
		/// code that reads one level by name can read any other the same way.
		/// </summary>
		public struct LEVEL1 {
			/// <summary>
			/// Weapon identifiers as lower-case strings. Across both challenges the names used are
			/// pistol, plasmagun, chaingun, rocketlauncher, electricgun, flamethrower, gravitygun
			/// and bazooka, each spelled exactly as it appears here. The order differs between
			/// levels (LEVEL21 lists chaingun first, LEVEL22 electricgun first), so position in the
			/// list carries no fixed meaning across levels.
			/// </summary>
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			/// <summary>
			/// Every level in both challenges holds the same single-entry array {1}. readonly fixes
			/// only the array reference: an element write such as upgradeLvls[0] = 2 would still
			/// compile and run, and every later reader in the process would see it, because the
			/// array is shared static state.
			/// </summary>
			public static readonly int[] upgradeLvls = new int[] {1};
			
			/// <summary>
			/// Computed during type initialization rather than typed by hand: here 2, from pistol
			/// and plasmagun. Static field initializers run in textual order, so weaponsList must
			/// stay declared above this field; placed below, weaponsList would still be null here
			/// and reading .Length would make the level's type initializer throw. The same ordering
			/// rule holds in every level.
			/// </summary>
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			/// <summary>
			/// Ten counts, lvl1 through lvl10, present even when zero so each level exposes the
			/// same names. Here only lvl1 is used: 5 + 0 × 9 = 5 enemies in total.
			/// </summary>
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			/// <summary>
			/// Starting health for this level. Most levels use 100; the exceptions are 90 (LEVEL8,
			/// 22, 29, 43), 80 (LEVEL9, 34, 41, 55), 70 (LEVEL42, 46) and 50 (LEVEL49, the lowest).
			/// </summary>
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// One entry per enemy. In every level of both challenges this array's length equals
			/// the sum of the ten counts, here 5 entries for 5 enemies, so editing a count needs a
			/// matching edit here. Values are plain integers: most are small and non-negative, but
			/// some levels use -1 or -2 and LEVEL20 goes up to 100, so they cannot be treated as
			/// valid array indexes.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {0,1,1,1,2};
			/// <summary>
			/// Companion array read alongside enemyPositions; here it also has 5 entries. Across
			/// the file its values stay between 0 and 6, and 6 appears only in LEVEL49.
			/// </summary>
			public static readonly int[] enemyPositionsY = new int[] {0,1,2,3,0};
		}
		/// <summary>
		/// Six lvl1 enemies: 6 + 0 = 6, matched by the six entries of enemyPositions. Weapons,
		/// upgrade entry and health are the same as LEVEL1, so only the count and the placements
		/// change.
		/// </summary>
		public struct LEVEL2 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 6;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] 	 {0,0,1,2,3,3};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,2,2,0};
		}
		/// <summary>
		/// Ten lvl1 enemies, and enemyPositions holds ten values running from 0 to 6. The weapons
		/// (pistol, plasmagun) and 100 health carry over unchanged from the first two levels.
		/// </summary>
		public struct LEVEL3 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 10;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,1,2,3,3,4,4,5,6,6};
			public static readonly int[] enemyPositionsY = new int[] {2,2,2,2,2,5,3,5,0,0,3};
		}
		/// <summary>
		/// Ten lvl1 enemies again, with ten entries in each array. enemyPositions repeats 0, 1 and
		/// 2 three times each before ending at 3, so several enemies share one first coordinate and
		/// are told apart by the Y values.
		/// </summary>
		public struct LEVEL4 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 10;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,1,1,1,2,2,2,3};
			public static readonly int[] enemyPositionsY = new int[] {0,1,4,0,4,2,0,3,5,2};
		}
		/// <summary>
		/// First level with a second count in use: 10 lvl1 + 5 lvl2 = 15 enemies, matched by
		/// fifteen entries in each array. enemyPositions is not sorted here (0, 0, 7, 7, 2, ...),
		/// so a reader that needs placements in order has to sort or scan them.
		/// </summary>
		public struct LEVEL5 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 10;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,7,7,2,2,3,3,3,4,4,4,5,5,1};
			public static readonly int[] enemyPositionsY = new int[] {0,2,0,2,2,0,2,0,4,2,0,4,2,4,2};
		}
		/// <summary>
		/// The only level in this challenge whose weapon list holds a single name, so
		/// weaponBoxLength is 1. No lvl1 enemies: 5 + 5 + 5 = 15 spread over lvl2 to lvl4, with
		/// fifteen entries in each array.
		/// </summary>
		public struct LEVEL6 {
			public static readonly string[] weaponsList = new string[] {"plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			/// <summary>
			/// Evaluates to 1 here, from the single plasmagun entry.
			/// </summary>
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// Fifteen placements ending at 7, the widest spread so far; the Y array is the same
			/// fifteen values used by LEVEL7 and LEVEL8.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {0,0,1,1,2,2,3,3,4,4,5,5,6,7,7};
			public static readonly int[] enemyPositionsY = new int[] {0,5,0,5,0,1,2,3,4,5,0,3,2,2,5};
		}
		/// <summary>
		/// Counts skip tiers: 5 + 5 + 0 + 3 + 0 + 2 = 15. A zero between non-zero counts is valid
		/// in these tables, so code that walks lvl1 to lvl10 cannot stop at the first zero without
		/// missing the lvl4 and lvl6 enemies here.
		/// </summary>
		public struct LEVEL7 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 3;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 2;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,1,1,2,3,4,4,5,5,6,6,7,8,8};
			public static readonly int[] enemyPositionsY = new int[] {0,5,0,5,0,1,2,3,4,5,0,3,2,2,5};
		}
		/// <summary>
		/// First level below 100 health, at 90. 10 lvl3 + 5 lvl4 = 15 enemies with none in lvl1 or
		/// lvl2. enemyPositionsY is identical to LEVEL6's and LEVEL7's, while enemyPositions mixes
		/// 7 and 8 into the early slots.
		/// </summary>
		public struct LEVEL8 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 90;
			
			public static readonly int[] enemyPositions = new int[] {0,7,1,7,2,3,4,4,1,5,6,6,0,8,8};
			public static readonly int[] enemyPositionsY = new int[] {0,5,0,5,0,1,2,3,4,5,0,3,2,2,5};
		}
		/// <summary>
		/// Health drops to 80. 5 lvl1 + 5 lvl3 + 5 lvl4 = 15 enemies; lvl2 is zero between non-zero
		/// counts, as in LEVEL7.
		/// </summary>
		public struct LEVEL9 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 80;
			
			public static readonly int[] enemyPositions = new int[] {0,1,1,2,3,3,4,4,5,6,6,6,0,2,8};
			public static readonly int[] enemyPositionsY = new int[] {0,1,0,2,0,3,0,4,4,4,0,1,5,2,5};
		}
		/// <summary>
		/// Twenty lvl1 enemies, and the placements are spread much wider than before, from 3 to 40.
		/// Unlike most levels, enemyPositions here never decreases from one entry to the next, and
		/// each array has 20 entries.
		/// </summary>
		public struct LEVEL10 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 20;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// Twenty ascending values, and the matching Y values on the next line stay within 0 to
			/// 3.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {3,5,6,6,9,9,14,15,16,16,18,22,24,30,30,32,33,34,38,40};
			public static readonly int[] enemyPositionsY = new int[] {0,1,2,3,0,1,2,3,2,3,1,2,0,2,1,0,2,3,2,3};
		}
		/// <summary>
		/// First use of chaingun, paired with pistol and without plasmagun. 5 + 5 + 5 = 15 enemies
		/// over lvl3 to lvl5, with no lvl1 or lvl2 enemies.
		/// </summary>
		public struct LEVEL11 {
			public static readonly string[] weaponsList = new string[] {"pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,1,1,1,2,3,3,4,4,4,3,5,5};
			public static readonly int[] enemyPositionsY = new int[] {1,2,3,5,0,1,3,0,3,2,2,0,2,3,1};
		}
		/// <summary>
		/// Three weapons, so weaponBoxLength is 3. The counts (15) and enemyPositions are the same
		/// as LEVEL11's; only some Y values differ, so the two levels place enemies at the same
		/// first coordinates but in different rows of values.
		/// </summary>
		public struct LEVEL12 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,1,1,1,2,3,3,4,4,4,3,5,5};
			public static readonly int[] enemyPositionsY = new int[] {1,2,3,5,0,2,2,2,5,2,2,0,2,3,1};
		}
		/// <summary>
		/// Four tiers in use: 2 lvl1 + 5 lvl2 + 5 lvl3 + 3 lvl4 = 15, with fifteen entries in each
		/// array. Weapons are the same three as LEVEL12.
		/// </summary>
		public struct LEVEL13 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 2;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 3;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,3,4,5,7,5,6,6,3,4,7};
			public static readonly int[] enemyPositionsY = new int[] {1,2,3,5,0,2,2,0,5,2,2,0,2,3,1};
		}
		/// <summary>
		/// 5 × 4 = 20 enemies over lvl1 to lvl4, with twenty entries in each array. enemyPositions
		/// climbs to 9, with three 9s at the end.
		/// </summary>
		public struct LEVEL14 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,1,1,2,2,3,4,5,5,5,6,6,3,4,7,8,8,9,9,9};
			public static readonly int[] enemyPositionsY = new int[] {1,2,3,5,0,2,2,0,5,2,2,0,2,3,1,0,3,5,0,1};
		}
		/// <summary>
		/// Same counts as LEVEL14 (20 enemies) but back to two weapons, so weaponBoxLength is 2.
		/// enemyPositions differs from LEVEL14's in its first few values and matches it from there
		/// on.
		/// </summary>
		public struct LEVEL15 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,3,4,5,5,5,6,6,3,4,7,8,8,9,9,9};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,2,0,2,3,1,0,3,5,0,1};
		}
		/// <summary>
		/// 5 + 5 + 4 + 0 + 0 + 3 = 17 enemies: lvl4 and lvl5 are zero while lvl6 is not.
		/// enemyPositions holds seventeen entries, the same values LEVEL18 reuses.
		/// </summary>
		public struct LEVEL16 {
			public static readonly string[] weaponsList = new string[] {"pistol", "plasmagun", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 4;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 3;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,3,4,5,5,5,6,7,7,4,7,3,6};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,2,0,2,3,1,3,2};
		}
		/// <summary>
		/// No pistol: rocketlauncher appears for the first time, alongside plasmagun and chaingun.
		/// 5 + 4 + 4 + 5 = 18 over lvl3 to lvl6, and enemyPositions is LEVEL16's seventeen values
		/// plus a trailing 8.
		/// </summary>
		public struct LEVEL17 {
			public static readonly string[] weaponsList = new string[] {"rocketlauncher", "plasmagun", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 4;
			public static readonly int lvl5EnemyCount = 4;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,3,4,5,5,5,6,7,7,4,7,3,6,8};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,2,0,2,3,1,3,2,5};
		}
		/// <summary>
		/// 5 lvl1 + 5 lvl2 + 7 lvl6 = 17 enemies. enemyPositions equals LEVEL16's, while several Y
		/// values differ, which moves individual enemies without changing the count.
		/// </summary>
		public struct LEVEL18 {
			public static readonly string[] weaponsList = new string[] {"pistol", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 7;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,3,4,5,5,5,6,7,7,4,7,3,6};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,5,0,1,4,2,3,2};
		}
		/// <summary>
		/// 5 + 9 + 0 + 0 + 1 + 2 = 17, with a single lvl5 enemy. The Y array is identical to
		/// LEVEL18's, and enemyPositions begins and has its eighth entry at 8 instead of following
		/// the earlier pattern.
		/// </summary>
		public struct LEVEL19 {
			public static readonly string[] weaponsList = new string[] {"pistol", "rocketlauncher"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 9;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 1;
			public static readonly int lvl6EnemyCount = 2;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {8,0,0,1,1,2,3,8,4,4,5,6,6,3,6,2,5};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,5,0,1,4,2,3,2};
		}
		/// <summary>
		/// Largest level so far: 20 lvl1 + 10 lvl3 + 10 lvl4 + 10 lvl5 = 50 enemies, with fifty
		/// entries in each array. Placements run from 1 to 100 and are not sorted (1, 3, 6, 7, 4,
		/// ...), and several values repeat, such as 40, 42, 45 and 99.
		/// </summary>
		public struct LEVEL20 {
			public static readonly string[] weaponsList = new string[] {"pistol", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 20;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 10;
			public static readonly int lvl5EnemyCount = 10;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// Fifty values from 1 to 100; 100 is the highest placement value in the file.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {1,3,6,7,4,9,12,17,22,30,36,40,2,8,14,20,23,33,42,40,50,45,42,45,49,53,55,59,61,66,50,27,71,75,80,82,88,92,85,84,100,99,96,93,91,99,77,71,75,78};
			public static readonly int[] enemyPositionsY = new int[] {0,3,1,2,1,2,3,1,2,0,1,0,2,0,1,2,2,3,2,0,2,1,1,0,3,0,0,0,1,2,2,2,3,3,2,3,3,3,3,0,2,0,0,3,3,1,3,2,0,1};
		}
		/// <summary>
		/// Weapons are chaingun, rocketlauncher and plasmagun, with no pistol. 7 + 7 + 6 = 20
		/// enemies across lvl3 to lvl5, and both arrays hold twenty entries.
		/// </summary>
		public struct LEVEL21 {
			public static readonly string[] weaponsList = new string[] {"chaingun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 7;
			public static readonly int lvl4EnemyCount = 7;
			public static readonly int lvl5EnemyCount = 6;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,2,2,0,5,2,5,0,1,4,2,3,2,0,5,4};
		}
		/// <summary>
		/// electricgun appears for the first time. 7 lvl2 + 7 lvl3 + 1 lvl4 + 5 lvl5 = 20 enemies,
		/// with health 90. enemyPositions is the same as LEVEL21's.
		/// </summary>
		public struct LEVEL22 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 7;
			public static readonly int lvl3EnemyCount = 7;
			public static readonly int lvl4EnemyCount = 1;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 90;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0};
		}
		/// <summary>
		/// 5 × 4 + 2 lvl6 = 22 enemies, and enemyPositions has 22 entries. Weapons match LEVEL22.
		/// </summary>
		public struct LEVEL23 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 2;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,1,4,8,1,4,5,6,6,4,6,3,5,7,8,9,9,9};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,5,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5};
		}
		/// <summary>
		/// First negative placement value, -1 as the sixth entry of enemyPositions. 5 × 4 + 3 lvl5
		/// = 23 enemies, with 23 entries in each array.
		/// </summary>
		public struct LEVEL24 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 3;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,2,2,2,-1,4,8,1,5,6,3,3,4,5,3,5,6,6,7,7,8,8};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5};
		}
		/// <summary>
		/// First non-zero lvl9 count: 5 × 4 + 2 = 22 enemies. Weapons return to chaingun,
		/// rocketlauncher and plasmagun.
		/// </summary>
		public struct LEVEL25 {
			public static readonly string[] weaponsList = new string[] {"chaingun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 2;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,8,10,3};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,2};
		}
		/// <summary>
		/// Same weapons and counts as LEVEL25 (22 enemies); enemyPositions differs only in its last
		/// three values, which become 10, 10, 10.
		/// </summary>
		public struct LEVEL26 {
			public static readonly string[] weaponsList = new string[] {"chaingun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 2;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0};
		}
		/// <summary>
		/// 5 lvl1 + 10 lvl3 + 5 lvl4 + 3 lvl6 = 23 enemies. enemyPositions opens with two -1
		/// values, so negative placements are used for more than one enemy in a level.
		/// </summary>
		public struct LEVEL27 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 3;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,2,2,0,0,8,1,5,6,7,7,4,7,3,1,1,9,6,6,8,8};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5};
		}
		/// <summary>
		/// Five tiers of five: 5 × 5 = 25 enemies over lvl1 to lvl5, with 25 entries in
		/// enemyPositions, including three -1 values.
		/// </summary>
		public struct LEVEL28 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,2,2,-1,4,8,-1,5,6,7,7,4,7,3,6,8,9,10,4,10,4,10,9};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4};
		}
		/// <summary>
		/// flamethrower appears for the first time, and four weapons make weaponBoxLength 4. 5 × 4
		/// + 5 lvl9 = 25 enemies, with health 90.
		/// </summary>
		public struct LEVEL29 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "flamethrower", "plasmagun", "pistol"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 90;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,-1,4,8,-1,5,1,1,3,4,3,3,6,6,8,8,9,12,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2};
		}
		/// <summary>
		/// 5 × 5 = 25 enemies over lvl1 to lvl5, same as LEVEL28. The placements start at 1 instead
		/// of -1 and climb as high as 22.
		/// </summary>
		public struct LEVEL30 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,3,4,6,6,2,4,9,10,12,14,11,15,14,16,13,16,19,19,10,10,10,22,19,21};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4};
		}
		/// <summary>
		/// lvl7 is used for the first time: 5 each in lvl3, lvl4, lvl5, lvl7 and lvl9, 25 in all,
		/// with 25 entries in each array.
		/// </summary>
		public struct LEVEL31 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,0,2,1,4,8,1,5,6,3,7,4,7,3,2,6,9,8,8,9,10,10,10};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,2,0,5,0,3,0,5,0,2,4};
		}
		/// <summary>
		/// Five weapons, so weaponBoxLength is 5. 5 × 4 + 2 lvl5 + 3 lvl9 = 25 enemies.
		/// enemyPositions contains -2, the lowest placement value used anywhere in the file.
		/// </summary>
		public struct LEVEL32 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 2;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 3;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,1,-1,2,-2,-1,4,8,1,5,6,7,7,4,7,3,6,2,2,3,3,5,8,9,9};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2};
		}
		/// <summary>
		/// Same weapons and counts as LEVEL32 (25 enemies); the placements end with runs of 10 and
		/// 11 instead.
		/// </summary>
		public struct LEVEL33 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 2;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 3;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,1,0,-2,2,1,4,8,-1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {1,3,2,2,0,0,2,0,5,2,5,0,1,4,2,0,2,3,5,2,3,1,5,3,1};
		}
		/// <summary>
		/// No lvl1 enemies: 5 each in lvl2 to lvl5 and lvl9, 25 in all, with health 80.
		/// </summary>
		public struct LEVEL34 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 80;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,3,3,4,4,2,2,-1,6,7,7,4,7,3,6,8,9,8,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,1,1,1,3,3,3,0,3,0,2};
		}
		/// <summary>
		/// 5 + 5 + 5 + 0 + 3 + 5 + 0 + 0 + 2 = 25 enemies, with lvl4 zero between non-zero counts.
		/// </summary>
		public struct LEVEL35 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 3;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 2;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,-2,-1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {1,2,1,2,0,0,2,0,2,0,5,0,1,4,2,1,2,3,4,3,2,3,2,0,2};
		}
		/// <summary>
		/// Back to three weapons. 5 × 4 over lvl2 to lvl5, plus 3 lvl6 and 2 lvl9 = 25 enemies.
		/// </summary>
		public struct LEVEL36 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 3;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 2;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,1,1,1,2,1,4,8,-1,5,8,8,7,4,7,6,6,9,9,9,3,3,10,10,11};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,3,0,0,2,0,5,2,5,0,1,4,2,2,2,2,5,4,4,4,0,1,2};
		}
		/// <summary>
		/// Only two tiers in use: 5 lvl1 and 20 lvl9, 25 in all. flamethrower returns with
		/// rocketlauncher and plasmagun.
		/// </summary>
		public struct LEVEL37 {
			public static readonly string[] weaponsList = new string[] {"flamethrower", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 20;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,12,12,12,17,17,17};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,5,5};
		}
		/// <summary>
		/// 5 lvl2 + 5 lvl3 + 5 lvl5 + 10 lvl9 = 25 enemies. Both position arrays are identical to
		/// LEVEL40's and LEVEL50's, so those three levels differ only in weapons, counts and
		/// health.
		/// </summary>
		public struct LEVEL38 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "flamethrower", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 10;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2};
		}
		/// <summary>
		/// lvl8 is used for the first time: six tiers of 5 (lvl2, lvl4, lvl5, lvl7, lvl8, lvl9) =
		/// 30 enemies, with thirty entries in each array.
		/// </summary>
		public struct LEVEL39 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 5;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,12,12,13,14,14,14,15};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,2,2,0,3};
		}
		/// <summary>
		/// Six consecutive tiers: 3 + 3 + 4 + 5 + 5 + 5 = 25 enemies, placed with the same arrays
		/// as LEVEL38.
		/// </summary>
		public struct LEVEL40 {
			public static readonly string[] weaponsList = new string[] {"electricgun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 3;
			public static readonly int lvl2EnemyCount = 3;
			public static readonly int lvl3EnemyCount = 4;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2};
		}
		/// <summary>
		/// gravitygun appears for the first time. Six tiers of 5 = 30 enemies, with health 80;
		/// enemyPositions opens with -1, -1 and includes -2.
		/// </summary>
		public struct LEVEL41 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 80;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,-2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,9,10,11,11,12,12,17,18,15,3,19};
			public static readonly int[] enemyPositionsY = new int[] {0,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,3,3,3,0,1,2,3,4};
		}
		/// <summary>
		/// 5 × 6 + 2 lvl7 + 3 lvl9 = 35 enemies, with health 70. enemyPositions has 35 entries.
		/// </summary>
		public struct LEVEL42 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 2;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 3;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 70;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11,12,12,12,13,13,14,14,11,5,15};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,0,2,0,5,0,3,0,5,0,2};
		}
		/// <summary>
		/// 5 each in lvl3 to lvl7 and lvl9 = 30 enemies, with health 90 and the same weapons as
		/// LEVEL41.
		/// </summary>
		public struct LEVEL43 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 90;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11,12,12,12,13,13};
			public static readonly int[] enemyPositionsY = new int[] {0,2,2,3,3,0,2,0,5,2,5,0,1,4,2,1,1,1,1,3,3,0,3,0,2,0,2,0,5,0};
		}
		/// <summary>
		/// No enemies in lvl1 to lvl4: 5 + 10 + 10 + 5 = 30, starting at lvl5. The pistol is added,
		/// so weaponBoxLength is 4.
		/// </summary>
		public struct LEVEL44 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun", "pistol"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 10;
			public static readonly int lvl7EnemyCount = 10;
			public static readonly int lvl8EnemyCount = 5;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,8,8,10,11,11,11,12,10,10,12,12};
			public static readonly int[] enemyPositionsY = new int[] {0,2,2,3,3,0,2,0,5,2,5,0,1,4,2,1,1,1,1,3,3,0,3,0,2,0,2,0,5,0};
		}
		/// <summary>
		/// 10 each in lvl3 to lvl6 = 40 enemies, with 40 entries in each array; placements reach
		/// 17. Five weapons give weaponBoxLength 5.
		/// </summary>
		public struct LEVEL45 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 10;
			public static readonly int lvl5EnemyCount = 10;
			public static readonly int lvl6EnemyCount = 10;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// Forty values, reused unchanged by LEVEL47.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {0,0,0,-2,2,-1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11,12,12,12,13,13,14,14,15,15,16,16,16,16,17,17};
			public static readonly int[] enemyPositionsY = new int[] {0,2,2,3,3,0,2,0,5,2,5,0,1,4,2,1,1,1,1,3,3,0,3,0,2,0,2,0,5,0,1,2,2,1,5,0,1,2,3,4};
		}
		/// <summary>
		/// 5 lvl2 + 5 lvl3 + 10 lvl6 + 20 lvl7 = 40 enemies, with health 70; lvl7 alone holds half
		/// of them.
		/// </summary>
		public struct LEVEL46 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "plasmagun", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 10;
			public static readonly int lvl7EnemyCount = 20;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 70;
			
			public static readonly int[] enemyPositions = new int[] {1,1,1,-2,2,-1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,12,12,13,11,13,3,11,14,3,14,16,15,16,15,12,0,0,15,15,16};
			public static readonly int[] enemyPositionsY = new int[] {0,1,5,2,3,0,2,0,5,2,5,0,1,4,2,1,2,4,1,3,3,0,2,1,2,1,3,2,5,0,1,2,2,1,5,1,1,2,3,4};
		}

		/// <summary>
		/// 5 × 5 over lvl1 to lvl5 plus 15 lvl9 = 40 enemies. enemyPositions is identical to
		/// LEVEL45's, while the Y values differ.
		/// </summary>
		public struct LEVEL47 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "flamethrower", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 15;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,-2,2,-1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11,12,12,12,13,13,14,14,15,15,16,16,16,16,17,17};
			public static readonly int[] enemyPositionsY = new int[] {2,4,3,3,3,0,2,2,1,2,5,0,1,2,2,1,3,1,3,3,3,1,3,0,2,0,4,0,1,0,2,2,2,1,5,0,1,2,3,4};
		}
		/// <summary>
		/// Four weapons, with no gravitygun or plasmagun. 20 lvl1 + 5 lvl4 + 5 lvl5 + 5 lvl9 = 35
		/// enemies.
		/// </summary>
		public struct LEVEL48 {
			public static readonly string[] weaponsList = new string[] {"rocketlauncher", "flamethrower", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 20;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,1,-2,-2,-1,4,8,3,5,6,7,4,4,7,3,5,9,9,10,10,8,8,10,11,12,12,12,15,13,14,14,15,17,17};
			public static readonly int[] enemyPositionsY = new int[] {2,4,3,3,3,0,2,2,1,2,5,0,1,2,2,1,3,1,3,3,3,1,3,0,2,0,4,0,1,0,2,2,2,1,5};
		}
		/// <summary>
		/// Lowest health in the file, 50. 5 × 4 + 10 lvl5 + 5 lvl9 = 35 enemies. The Y array is the
		/// only one holding the value 6, and enemyPositions ends at 30.
		/// </summary>
		public struct LEVEL49 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "flamethrower", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 10;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 50;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,-2,-2,-1,4,8,3,5,5,13,2,2,7,3,13,4,9,10,10,4,4,10,11,12,8,8,15,13,2,11,11,22,30};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,0,4,0,1,3,3,1,5,3,1,5,2,1,2,1,4,3,3,1,3,0,2,0,4,0,1,0,2,1,3,6,5};
		}
		/// <summary>
		/// 15 lvl1 + 10 lvl4 = 25 enemies. Both position arrays are the same as LEVEL38's and
		/// LEVEL40's, and the five weapons include plasmagun rather than gravitygun.
		/// </summary>
		public struct LEVEL50 {
			public static readonly string[] weaponsList = new string[] {"plasmagun", "rocketlauncher", "flamethrower", "pistol", "chaingun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 15;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 10;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {1,1,0,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,10,10,10,11,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2};
		}
	    /// <summary>
	    /// 5 lvl4 + 5 lvl5 + 10 lvl6 + 5 lvl7 + 5 lvl8 = 30 enemies, and enemyPositions has 30
	    /// entries.
	    /// </summary>
	    public struct LEVEL51 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "pistol", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 10;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 5;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,-1,2,2,1,4,8,1,5,6,7,7,4,7,3,6,9,9,1,10,10,1,11,11,12,12,12,13,13};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,0,1,3,2,5,0};
		}
		/// <summary>
		/// Seven tiers of five, lvl2 to lvl8, = 35 enemies, and enemyPositions has 35 entries.
		/// </summary>
		public struct LEVEL52 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "pistol", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 5;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,2,2,-1,4,8,1,5,6,1,1,4,1,3,6,6,9,7,7,10,10,10,11,12,11,11,12,12,13,13,13,14,3};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,0,1,3,2,5,0,1,2,3,4,5};
		}
	    /// <summary>
	    /// 2 lvl1 + 10 lvl3 + 5 lvl5 + 5 lvl6 + 5 lvl7 + 3 lvl9 = 30 enemies.
	    /// </summary>
	    public struct LEVEL53 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "pistol", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 2;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 3;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,1,0,-2,2,1,4,8,0,2,6,3,7,4,3,3,6,9,9,10,10,10,11,11,11,3,5,0,0,15};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,0,1,3,2};
		}
	    /// <summary>
	    /// 5 lvl3 + 5 lvl4 + 20 lvl5 + 5 lvl9 = 35 enemies; enemyPositions includes several -1 and
	    /// -2 values among its 35 entries.
	    /// </summary>
	    public struct LEVEL54 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "pistol", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 20;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-2,5,-2,6,-1,2,3,6,-2,2,5,5,6,3,-1,-2,4,7,7,1,0,0,2,3,9,12,8,8,8,2,5,7,9,13};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,0,4,0,1,3,3,1,5,3,1,5,2,1,2,1,4,3,3,1,3,0,2,0,4,0,1,0,2,2,2,2,2};
		}
	    /// <summary>
	    /// 5 lvl2 + 10 lvl3 + 5 lvl4 + 5 lvl5 + 10 lvl9 = 35 enemies, with health 80.
	    /// </summary>
	    public struct LEVEL55 {
			public static readonly string[] weaponsList = new string[] {"rocketlauncher", "flamethrower", "pistol", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 10;
			public static readonly int lvl4EnemyCount = 5;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 10;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 80;
			
			public static readonly int[] enemyPositions = new int[] {1,2,5,2,6,1,1,1,1,2,3,3,3,3,4,-1,-2,4,7,7,1,0,0,2,4,10,12,3,3,3,11,11,11,12,12};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,0,4,0,1,3,3,1,5,3,1,5,2,1,2,1,4,3,3,1,3,0,2,0,4,0,1,0,0,1,2,3,0};
		}
	    /// <summary>
	    /// All 25 enemies are lvl9, the only non-zero count, and enemyPositions has 25 entries.
	    /// </summary>
	    public struct LEVEL56 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "flamethrower", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 25;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,0,0,2,2,5,5,8,8,6,7,7,4,7,10,10,10,12,12,12,12,14,14,15};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4};
		}
	    /// <summary>
	    /// 5 + 5 + 5 + 0 + 0 + 5 + 0 + 0 + 10 = 30 enemies; placements reach 23.
	    /// </summary>
	    public struct LEVEL57 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "flamethrower", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 10;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,1,0,-2,2,1,4,8,1,5,6,7,7,4,7,10,2,12,20,0,0,3,23,23,22,10,10,10,11,11};
			public static readonly int[] enemyPositionsY = new int[] {2,3,4,1,0,0,2,0,5,2,5,0,1,4,2,0,2,0,5,0,3,0,5,0,2,4,0,1,2,3,1};
		}
	    /// <summary>
	    /// 15 lvl1 + 15 lvl2 + 5 lvl3 + 5 lvl5 + 5 lvl9 = 45 enemies, and enemyPositions has 45
	    /// entries ending in five 15s.
	    /// </summary>
	    public struct LEVEL58 {
			public static readonly string[] weaponsList = new string[] {"gravitygun", "rocketlauncher", "flamethrower", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 15;
			public static readonly int lvl2EnemyCount = 15;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 5;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 5;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {-1,-1,-1,0,0,1,1,1,1,2,3,3,3,3,4,10,2,4,4,4,5,5,5,6,6,7,7,8,8,8,9,9,10,10,11,11,11,12,12,12,15,15,15,15,15};
			public static readonly int[] enemyPositionsY = new int[] {0,1,2,4,4,3,2,1,3,4,2,3,2,5,2,1,2,1,4,3,3,1,3,0,2,1,3,1,3,0,2,1,3,0,5,1,2,2,2,2,2,3,0,3,3,0,1,2,3,4};
		}
	    /// <summary>
	    /// Four weapons, with no gravitygun or pistol. 10 lvl4 + 10 lvl5 + 10 lvl7 + 15 lvl9 = 45
	    /// enemies.
	    /// </summary>
	    public struct LEVEL59 {
			public static readonly string[] weaponsList = new string[] {"rocketlauncher", "flamethrower", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 0;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 10;
			public static readonly int lvl5EnemyCount = 10;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 10;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 15;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,0,0,0,0,-1,-1,1,1,2,3,3,1,1,4,-1,-2,3,3,4,5,4,4,5,6,7,5,6,8,8,7,9,8,10,9,11,11,10,10,12,2,12,12,15,13};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,0,4,0,1,3,3,1,5,3,1,5,2,1,2,1,4,3,3,1,3,0,2,0,4,0,1,0,2,1,3,1,5,1,2,2,2,2,2,3,0,3,3,2,2,1,3,4};
		}
	    /// <summary>
	    /// Ties LEVEL20 as the largest level: 10 + 5 + 5 + 0 + 0 + 5 + 5 + 5 + 15 = 50 enemies,
	    /// with seven tiers in use. bazooka appears only in this level.
	    /// </summary>
	    public struct LEVEL60 {
			public static readonly string[] weaponsList = new string[] {"rocketlauncher", "bazooka", "chaingun", "plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 10;
			public static readonly int lvl2EnemyCount = 5;
			public static readonly int lvl3EnemyCount = 5;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 5;
			public static readonly int lvl7EnemyCount = 5;
			public static readonly int lvl8EnemyCount = 5;
			public static readonly int lvl9EnemyCount = 15;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			/// <summary>
			/// Fifty values reaching 54, the second-widest spread after LEVEL20.
			/// </summary>
			public static readonly int[] enemyPositions = new int[] {0,0,0,2,2,1,4,8,3,5,5,13,4,4,7,3,13,2,9,10,10,8,8,10,11,12,12,12,15,13,2,10,15,22,30,3,20,32,35,43,32,40,42,44,46,44,50,47,54,34};
			public static readonly int[] enemyPositionsY = new int[] {1,2,0,0,4,0,1,3,3,1,5,3,1,5,2,1,2,1,4,3,3,1,3,0,2,0,4,0,1,0,2,1,3,2,5,1,2,2,2,2,2,3,0,3,3,2,1,1,2,3,2,3,1,3,4};
		}
	}
	/// <summary>
	/// A second sequence with only two levels, using the same field names and order as CHALLENGE_1.
	/// </summary>
	public struct CHALLENGE_2 {
		/// <summary>
		/// Same counts, health and both position arrays as CHALLENGE_1.LEVEL1, but with plasmagun
		/// as the only weapon, so weaponBoxLength is 1.
		/// </summary>
		public struct LEVEL1 {
			public static readonly string[] weaponsList = new string[] {"plasmagun"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 5;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] {0,1,1,1,2};
			public static readonly int[] enemyPositionsY = new int[] {0,1,2,3,0};
		}
		/// <summary>
		/// Six lvl1 enemies with the pistol only. The Y values equal CHALLENGE_1.LEVEL2's, while
		/// enemyPositions reaches 5 instead of 3.
		/// </summary>
		public struct LEVEL2 {
			public static readonly string[] weaponsList = new string[] {"pistol"};
			public static readonly int[] upgradeLvls = new int[] {1};
			
			public static readonly int weaponBoxLength = weaponsList.Length;
			
			public static readonly int lvl1EnemyCount = 6;
			public static readonly int lvl2EnemyCount = 0;
			public static readonly int lvl3EnemyCount = 0;
			public static readonly int lvl4EnemyCount = 0;
			public static readonly int lvl5EnemyCount = 0;
			public static readonly int lvl6EnemyCount = 0;
			public static readonly int lvl7EnemyCount = 0;
			public static readonly int lvl8EnemyCount = 0;
			public static readonly int lvl9EnemyCount = 0;
			public static readonly int lvl10EnemyCount = 0;
			
			public static readonly int startHealth = 100;
			
			public static readonly int[] enemyPositions = new int[] 	 {0,0,2,3,4,5};
			public static readonly int[] enemyPositionsY = new int[] {0,5,2,2,2,0};
		}
	}
    }
