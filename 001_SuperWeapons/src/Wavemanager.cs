/*
 * Builds, numbers and activates the enemy waves of a run. createAndActivateWave picks a strength
 * and difficulty from the count of waves passed. createWave then makes a GameObject with a Wave
 * component, sizes an EnemyGrid from the wave's density and enemy count, fills it, hands it to the
 * wave and appends the wave to enemyWaveList, raising m_currentWaveNo. The newest wave is then
 * activated and save statistics are updated. Boss and challenge waves are built alike but kept
 * only in challengeWave, outside the list and the counter. OnEnable resets all this state, so it
 * must run before any wave is created.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 105


// Generates Waves (list of enemies)
public class Wavemanager : MonoBehaviour {

		#region Private variables
		/// <summary>
		/// Count of normal waves created so far. Wave numbers are 1-based, so wave n sits at
		/// enemyWaveList[n-1].
		/// </summary>
		private int m_currentWaveNo;
		private List<Wave> enemyWaveList;
		/// <summary>
		/// Holds only the most recent boss or challenge wave; each new one replaces the reference.
		/// </summary>
		private Wave challengeWave;
		private Wave bonusWave;
	
		//List for local wave grids for each enemy wave
		private List<EnemyGrid> enemyWavesGrid;
		//List for holding grid info for enemies from one resource
		private List<EnemyGrid> zombieWaveGrid;

		// to simplify reference, keep count of waves passed
		private int wavesPassed; 
		

		#endregion
		/// <summary>
		/// These visibility helpers reach only waves in enemyWaveList, so the challenge wave is not
		/// affected.
		/// </summary>
		public void hideShowAllWaves( bool state) {
		
			for(int i = 0 ; i < enemyWaveList.Count ; i++) {
				enemyWaveList[i].hideShowWave(state);
			}
		
		}
		public void hideShowAllWavesCompletely(bool state) {
		
			for(int i = 0 ; i < enemyWaveList.Count ; i++) {
				enemyWaveList[i].hideShowWaveCompletely(state);
			}
		
		}
		public void hideAllWavesCompletely(bool state) {
		
			for(int i = 0 ; i < enemyWaveList.Count ; i++) {
				enemyWaveList[i].hideWaveCompletely(state);
			}
		
		}

		#region getters and setters
		public Wave getChallengeWave() {
			return challengeWave;
		}
		public Wave getCurrentWave() {
		
		
			// Returns the newest normal wave: after three createWave calls m_currentWaveNo is 3
			// and index 2 is returned. Before any wave exists it logs an error and returns null.
			if(m_currentWaveNo-1 >= 0) {
				return enemyWaveList[m_currentWaveNo-1];
			}
			else {
			Debug.LogError("WAVE NO -VE... from WaveManager.cs");
			return null;		
			}
		
		}
		public Wave getWaveWithWaveNo(int no) {
		
		
		// Takes a 1-based number. A value of 0 or less logs and returns null, while a number above
		// the count of created waves makes the List indexer throw ArgumentOutOfRangeException.
		if(no-1 >=0) {
				return enemyWaveList[no-1];
			}
		else {
		Debug.LogError("WAVE NO -VE... from WaveManager.cs");
		return null;		
		}
		
		}

		public int getCurrentWaveNo() {
			// The valid range runs from 0 to MAX_WAVES_SUPPORTED - 1; outside it the method logs
			// an error and returns -1.
			if(m_currentWaveNo >=0 && m_currentWaveNo < Constants.C_GAME_CONSTANTS.MAX_WAVES_SUPPORTED)
			{
				return m_currentWaveNo;
			}
			else
				Debug.LogError("Wave no -ve from getCurrentWaveno - WaveManager.cs");
			return -1;
		}
		#endregion

		private void Awake() {
		
		} 
		// Use this for initialization
		void OnEnable() {
			m_currentWaveNo = 0;
			wavesPassed = 0;
			// These are only initial capacities, and the lists grow past them. Re-enabling the
			// component drops every earlier wave and grid reference and restarts numbering at 0.
			enemyWaveList = new List<Wave>(100);
			enemyWavesGrid = new List<EnemyGrid>(200);
			zombieWaveGrid = new List<EnemyGrid>(30);
			// This sets a static field, so the default applies to every Wave, not only those built
			// by this manager.
			Wave.m_defaultVisiblity = EnumData.WAVE_DEFAULT_VISIBILITY.INVISBLE;

		
	}

		void Start () {
		
		
	}
	#region Grids helpers

		private EnumData.WAVE_GRID_SIZE_X getGridSizeAccoringToBonusWaveDensity(List<EnumData.WAVE_GRID_SIZE_X> _gridSizeArray , int _noOfItemsInWave) {
			// Picks an index by item count: up to 20 gives index 0, 21-30 index 1, 31-40 index 2,
			// 41-50 index 3, and above 50 the last entry. The list therefore needs at least four
			// entries.
			if(_noOfItemsInWave <=20)
			return _gridSizeArray[0];
			else if(_noOfItemsInWave <=30)
			return _gridSizeArray[1];
			else if(_noOfItemsInWave <=40)
			return _gridSizeArray[2];
			else if(_noOfItemsInWave <=50)
			return _gridSizeArray[3];
			else
			return _gridSizeArray[_gridSizeArray.Count-1];

												}
		private EnumData.WAVE_GRID_SIZE_X getGridSizeAccoringToEnemyDensity(List<EnumData.WAVE_GRID_SIZE_X> _gridSizeArray , int _noOfEnemiesInWave) {
			 // Thresholds depend on the lane-count constant. For 12 enemies, 3, 4 or 5 lanes give
			 // index 1 and 6 lanes give index 2. For 22 enemies, 3 lanes give index 3, 4 lanes
			 // index 2, 5 lanes index 1 and 6 lanes index 4.
			 if(Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 3) {
					if(_noOfEnemiesInWave <= 5)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <=8)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <= 10)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 15)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 20)
					return _gridSizeArray[2];
					else if(_noOfEnemiesInWave <= 25)
					return _gridSizeArray[3];
					else if(_noOfEnemiesInWave <= 30)
					return _gridSizeArray[3];
					else if(_noOfEnemiesInWave <= 35)
					return _gridSizeArray[4];
					else if(_noOfEnemiesInWave <= 40)
					return _gridSizeArray[4];
					else
					return _gridSizeArray[5];

			
				}
			else if(Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 4)
			{
				if(_noOfEnemiesInWave <= 5)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <=8)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <= 10)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 15)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 20)
					return _gridSizeArray[2];
					else if(_noOfEnemiesInWave <= 25)
					return _gridSizeArray[2];
					else if(_noOfEnemiesInWave <= 30)
					return _gridSizeArray[3];
					else if(_noOfEnemiesInWave <= 35)
					return _gridSizeArray[3];
					else if(_noOfEnemiesInWave <= 40)
					return _gridSizeArray[4];
					else
					return _gridSizeArray[5];

			}
	else if(Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 5)
	{
	if(_noOfEnemiesInWave <= 5)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <=8)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <= 10)
					return _gridSizeArray[0];
					else if(_noOfEnemiesInWave <= 15)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 20)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 25)
					return _gridSizeArray[1];
					else if(_noOfEnemiesInWave <= 30)
					return _gridSizeArray[2];
					else if(_noOfEnemiesInWave <= 35)
					return _gridSizeArray[2];
					else if(_noOfEnemiesInWave <= 40)
					return _gridSizeArray[3];
					else
					return _gridSizeArray[4];

	}
	else if(Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL == 6)
{
					if(_noOfEnemiesInWave <= 5)
					return _gridSizeArray[0];
					
					else if(_noOfEnemiesInWave <= 10)
					return _gridSizeArray[1];
					
					else if(_noOfEnemiesInWave <= 15)
					return _gridSizeArray[2];
					
					else if(_noOfEnemiesInWave <= 20)
					return _gridSizeArray[3];
					
					else if(_noOfEnemiesInWave <= 25)
					return _gridSizeArray[4];
					
					else
					return _gridSizeArray[5];
			
				}
				else {
					// Any other lane count falls back to index 5, so the list must hold six
					// entries; only the 5-lane branch stops at index 4.
					Debug.LogError("from WaveManager Dumb Code");
					return _gridSizeArray[5];
				}

		}//end function

	#endregion
	
	public void  createBoss() {
	
		}//close function


	public Wave createBossWave(int strength, EnumData.WAVE_TYPE _type) {
		
		// The boss wave takes the current wave number, but it is not added to enemyWaveList and
		// does not advance m_currentWaveNo.
		GameObject obj = new GameObject("BossWave");
		Wave l_newWave = (Wave) obj.AddComponent<Wave>();
		l_newWave.initChallengeWave(
			strength,
			_type,
			m_currentWaveNo
			);
		
		l_newWave.createBoss();
		l_newWave.setChallengeEnemies(_type);
		
		challengeWave = l_newWave;
		
		return challengeWave;
		}

	public Wave createChallengeWave(int strength, EnumData.WAVE_TYPE _type) {
		
		GameObject obj = new GameObject("ChallengeWave");
		Wave l_newWave = (Wave) obj.AddComponent<Wave>();
		l_newWave.initChallengeWave(
			strength,
			_type,
			m_currentWaveNo
			);
		
		//Generate EnemyGrid
		if(Constants.C_GAME_CONSTANTS.CHALLENGE_MODE_GRID_ON) {
			// With the grid flag on, the ENEMY type gets a grid sized from the strength argument,
			// using a size list that ends in short widths. The grid is numbered m_currentWaveNo +
			// 1 and stored in enemyWavesGrid like a normal wave's grid.
			EnumData.WAVE_GRID_SIZE_X lgridSizeX = EnumData.WAVE_GRID_SIZE_X.XXS_LONG;
			List<EnumData.WAVE_GRID_SIZE_X> lgridSizeXArray = new List<EnumData.WAVE_GRID_SIZE_X>(Constants.C_GAME_CONSTANTS.NO_OF_DIFFERENT_ENEMY_WAVE_LENGTHS_SUPPORTED);
			if(_type == EnumData.WAVE_TYPE.ENEMY) {
			
				
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_SHORT);
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_MEDUIM);
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_LONG);
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.M_SHORT);
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.L_SHORT);
				lgridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.INSANE_SHORT);
				lgridSizeX = getGridSizeAccoringToEnemyDensity(lgridSizeXArray,strength);
				
				EnemyGrid newGrid = new EnemyGrid(lgridSizeX , (m_currentWaveNo+1) , false);
				enemyWavesGrid.Add(newGrid);
				// The last grid is the one just added, and fillGrid uses the strength the wave
				// reports after initChallengeWave.
				enemyWavesGrid[enemyWavesGrid.Count-1].fillGrid(l_newWave.getWaveStrength());
				l_newWave.setChallengeEnemies(enemyWavesGrid[enemyWavesGrid.Count-1]);
			}
		}
		else{
			l_newWave.setChallengeEnemies(_type);
		}
		
		
		challengeWave = l_newWave;
		
		
		return challengeWave;
	}


		public Wave createWave(int __waveStrength ,int _difficulty , EnumData.WAVE_TYPE _waveType) {
			GameObject obj = new GameObject("Wave");
			Wave l_newWave = (Wave) obj.AddComponent<Wave>();
			
			// The wave receives m_currentWaveNo before it is raised, which equals the index this
			// wave will take in enemyWaveList.
			l_newWave.initializeWave(
				EnumData.Status.Idle,
				__waveStrength,
				m_currentWaveNo,
				(DictionaryData.Instance.m_wave_Diff_Dens_Dic[_difficulty]),
				_waveType
				);
						int local_waveStrength = l_newWave.getWaveStrength();
			
						EnumData.WAVE_GRID_SIZE_X gridSizeX = EnumData.WAVE_GRID_SIZE_X.XXS_LONG;
						// Density comes from the difficulty-to-density table passed to
						// initializeWave, and it selects which family of grid widths is offered.
						EnumData.WAVE_DENSITY diffDensity = l_newWave.getWaveDensity();	
			
			
			int noOfEnemiesInWave = local_waveStrength;
		    List<EnumData.WAVE_GRID_SIZE_X> gridSizeXArray = new List<EnumData.WAVE_GRID_SIZE_X>(Constants.C_GAME_CONSTANTS.NO_OF_DIFFERENT_ENEMY_WAVE_LENGTHS_SUPPORTED);
						// Each density offers six widths in order from XXS to INSANE, matching the
						// six indices the density helper can return. Example: SPARSE with 3 lanes
						// and 18 enemies gives index 2, which is S_LONG. For a non-ENEMY type or
						// any other density, gridSizeX stays XXS_LONG.
						if(_waveType == EnumData.WAVE_TYPE.ENEMY) {
							switch(diffDensity)
							{
							case EnumData.WAVE_DENSITY.SPARSE : 
									
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_LONG);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XS_LONG);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.S_LONG);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.M_LONG);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.L_LONG );
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.INSANE_LONG);
								gridSizeX = getGridSizeAccoringToEnemyDensity(gridSizeXArray , noOfEnemiesInWave);
								
							break;
							case EnumData.WAVE_DENSITY.AVERAGE : 
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_MEDUIM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XS_MEDIUM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.S_MEDIUM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.M_MEDIUM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.L_MEDIUM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.INSANE_MEDIUM);
								gridSizeX = getGridSizeAccoringToEnemyDensity(gridSizeXArray , noOfEnemiesInWave);
								
							break;
							case EnumData.WAVE_DENSITY.CONJUSTED : 
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_SHORT);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_MEDUIM);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.XXS_LONG);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.M_SHORT);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.L_SHORT);
								gridSizeXArray.Add(EnumData.WAVE_GRID_SIZE_X.INSANE_SHORT);
								gridSizeX = getGridSizeAccoringToEnemyDensity(gridSizeXArray , noOfEnemiesInWave);
								
							break;							
							}
						}
						
						
						// The grid is numbered with the wave's 1-based number, and every call adds
						// one more grid to enemyWavesGrid.
						EnemyGrid newGrid = new EnemyGrid(gridSizeX , (m_currentWaveNo+1) , false);
						enemyWavesGrid.Add(newGrid);
						enemyWavesGrid[enemyWavesGrid.Count-1].fillGrid(l_newWave.getWaveStrength());
						
						l_newWave.setEnemies(enemyWavesGrid[enemyWavesGrid.Count-1],_difficulty);
			
			// When l_newWave is set, appending it and then raising m_currentWaveNo keeps the
			// counter equal to enemyWaveList.Count, which getCurrentWave and getWaveWithWaveNo
			// depend on.
			enemyWaveList.Add(l_newWave);
			// Actually one could simply use getWaveNo ()
			if(l_newWave!= null)
				m_currentWaveNo++;
			else
				Debug.LogError("ERROR::!!WAVE CANNOT BE CREATED SUCCESSFULLY!!!");
			return l_newWave;
		}

		public int getWavesPassed() {
			return wavesPassed;
		}
		public void activateChallengeWave(EnumData.WAVE_TYPE _type) {
			
			// Boss waves go through createBossWave and activateBossWave, and any other type builds
			// a challenge wave; both read their strength from the game.
			if(_type == EnumData.WAVE_TYPE.BOSS) {
			
				Wave l_wave = createBossWave(Utility.getGame().getChallengeWaveStrength() , (EnumData.WAVE_TYPE) _type);
				
				l_wave.activateBossWave();
			}
			else {
				Debug.LogError("starting next wave");
				Wave l_wave =  createChallengeWave(Utility.getGame().getChallengeWaveStrength(), (EnumData.WAVE_TYPE) _type);
				l_wave.activateChallengeWave();	
			}
		}
	public void createAndActivateWave() {

		int waveStrength = 0;
		int waveDifficulty = 0;
		
			// The first 30 waves read Game.waveStrength and Game.waveDifficulty at index
			// wavesPassed, so both need at least 30 entries. Later waves draw random values from
			// ranges that rise at 30, 40 and 50 waves passed; for example, at 42 the strength
			// comes from 20-25. Each difficulty must be a key of the density table used in
			// createWave.
			if(wavesPassed < 30  )
			{
				waveStrength = Game.waveStrength[wavesPassed];
				waveDifficulty = Game.waveDifficulty[wavesPassed];
			}
			else if(wavesPassed < 40  ) {
				waveStrength = ExtRandom<int>.getRandomNo(18, 22);
  				waveDifficulty = ExtRandom<int>.getRandomNo(22, 26);	
			}
			else if(wavesPassed < 50  ) {
				waveStrength = ExtRandom<int>.getRandomNo(20, 25);
  				waveDifficulty = ExtRandom<int>.getRandomNo(25, 30);	
			}
			else
			{	
				
				waveStrength = ExtRandom<int>.getRandomNo(25, 30);
  				waveDifficulty = ExtRandom<int>.getRandomNo(26, 30);
				
			}
			
			// spawn creates wave and stores it in waves matrix
			createWave(waveStrength, waveDifficulty,EnumData.WAVE_TYPE.ENEMY);
			
			// That wave is activated.
			wavesPassed++;
			// wavesPassed was just raised, so index wavesPassed - 1 is the wave createWave
			// appended. This holds only while createWave is called from nowhere else, so the two
			// counters stay in step.
			if(wavesPassed >= 1) {
				enemyWaveList[wavesPassed-1].activateWave();
			}
			else {
				Debug.LogError("Cannot activate wave with Wave No:"+wavesPassed);
				return;
			}
			
			DataSave l_cloudData = Utility.getDataSave();
			l_cloudData.setWavesSurvived(1);
			if ( !Utility.isItPartyTypeMode() && Utility.getPlayer()) {
				
				// The no-hit count rises only when the player took no damage since the flag was
				// last cleared. Clearing it right after makes each call judge only the span since
				// the previous call. Party-type modes skip this step.
				if(!Utility.getPlayer().isPlayerDamaged() && wavesPassed >= 1) {
					l_cloudData.incWavesSurvivedNoHit(1);
				}
				Utility.getPlayer().setPlayerDamaged(false);
			}

			// Fires only on the call where wavesPassed becomes exactly 5, in infinite mode, when
			// the save says the player has not switched from the pistol. The achievement flag is a
			// string compared with "false", so the notification is posted once.
			if(l_cloudData.getGameMode() == Constants.C_GAME_CONSTANTS.MODES.INFINITE &&
			    wavesPassed == 5 && !Utility.getDataSave().didHeSwitchedFromPistol()) {

				if (l_cloudData.isAchievementDone( Constants.C_ACHIEVEMENTS.A_use_pistol_5waves) == "false") {
				
				NotificationCenter.DefaultCenter.PostNotification(this , NotificationList.A_use_pistol_5waves);
				l_cloudData.setAchievementDone(Constants.C_ACHIEVEMENTS.A_use_pistol_5waves);
				Utility.getGame().A_use_only_pistol_5waves_remove();
				}
			}
			




	}




}
