/// <summary>
/// Stores per-difficulty wave layouts for party mode as eleven nested structs that hold only static
/// readonly fields. They are read as PartyModeData.WAVE_DIFFICULTYn members, so no instance of
/// PartyModeData or of a struct is ever needed. Each struct gives an enemy count for each enemy
/// level from lvl1 to lvl8, plus two parallel arrays that are read at the same index to form one
/// position pair. As written, every struct holds the same numbers: five level-1 enemies, zero
/// enemies of every other level, and five position pairs.
/// </summary>
public class PartyModeData : UnityEngine.MonoBehaviour {

	/// <summary>
	/// The two position arrays pair by index: index 0 gives (0,0), index 1 gives (1,1), index 2
	/// gives (1,2), index 3 gives (1,3) and index 4 gives (2,0).
	/// </summary>
	public struct WAVE_DIFFICULTY1{
		public static readonly int lvl1EnemyCount	=	5;
		/// <summary>
		/// Levels 2 to 8 are zero here, so the total enemy count, 5, equals the length of each
		/// position array.
		/// </summary>
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		/// <summary>
		/// readonly fixes only the array reference, so any code can still overwrite the elements.
		/// Each struct builds its own arrays, so such a change reaches only this struct.
		/// </summary>
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		/// <summary>
		/// Has the same length as enemyPositions, five, so every index into one array is valid in
		/// the other.
		/// </summary>
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	/// <summary>
	/// Identical to WAVE_DIFFICULTY1 in every value; changing one struct's initialisers leaves the
	/// other structs untouched.
	/// </summary>
	public struct WAVE_DIFFICULTY2{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY3{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY4{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY5{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY6{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY7{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY8{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	public struct WAVE_DIFFICULTY9{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	/// <summary>
	/// The int counts are static readonly, so they are set once when the struct's type initialises
	/// and cannot be reassigned afterwards.
	/// </summary>
	public struct WAVE_DIFFICULTY10{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}

	/// <summary>
	/// WAVE_DIFFICULTY11 is the last of the eleven structs; it also holds five level-1 enemies and
	/// the same five position pairs.
	/// </summary>
	public struct WAVE_DIFFICULTY11{
		public static readonly int lvl1EnemyCount	=	5;
		public static readonly int lvl2EnemyCount	=	0;
		public static readonly int lvl3EnemyCount	=	0;
		public static readonly int lvl4EnemyCount	=	0;
		public static readonly int lvl5EnemyCount	=	0;
		public static readonly int lvl6EnemyCount	=	0;
		public static readonly int lvl7EnemyCount	=	0;
		public static readonly int lvl8EnemyCount	=	0;
		
		public static readonly int[] enemyPositions   	= {0,1,1,1,2};
		public static readonly int[] enemyPositionsY	= {0,1,2,3,0};
	}
}
