/*
 * Holds a wave's enemies as a grid with one row per lane and getWidthOfGrid cells of depth per
 * row, and marks a requested number of cells as occupied. The constructor only allocates the rows;
 * fillGrid must run before cells are read, because it first creates every EnemyCell and then
 * spreads the wave strength across them in scan order.
 */
using UnityEngine;

public class EnemyGrid
{
    EnemyCell[][] m_enemyCells;
    int waveNo;
    int m_widthOfGrid;
    int noOfEnemies;
    bool m_isBonusWave = false;

    public EnemyGrid(EnumData.WAVE_GRID_SIZE_X _gridSize, int _waveNo, bool isBonusWave = false)
    {
        m_isBonusWave = isBonusWave;
        waveNo = _waveNo;
        // Stays -1 until fillGrid runs.
        noOfEnemies = -1;
        // The enum's numeric value is used directly as the number of cells per lane.
        m_widthOfGrid = (int)_gridSize;

        //since we need to create a grid of [no_of_lanes][depth_of_grid = widthOfGrid]
        //where height of grid = number of lanes and depth of grid is widthOfGrid
        m_enemyCells = new EnemyCell[Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL][];
        for (int i = 0; i < Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL; i++)
        {
            m_enemyCells[i] = new EnemyCell[m_widthOfGrid];
        }
    }
    public int getWidthOfGrid()
    {
        return m_widthOfGrid;
    }
    void initializeCells(int _waveStrength)
    {
        int count = 0;
        for (int y = 0; y < m_widthOfGrid; y++)
        {
            for (int x = 0; x < Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL; x++)
            {
                count++;
                if (count <= (m_widthOfGrid * Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL))
                {
                    EnemyCell cell = new EnemyCell();
                    // Indexed [lane][depth], so x is the lane and y the depth, matching
                    // getEnemyCell.
                    m_enemyCells[x][y] = cell;
                }
            }
        }
    }

    public int getEnemyCount()
    {
        return noOfEnemies;
    }
    void fills(int _waveStrength)
    {
        int nUnassignedEnemies = 0;
        int nUnassignedCells = 0;
        int total_cell_size = m_widthOfGrid * Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL;

        // Only logged, so filling still goes ahead.
        if (_waveStrength > m_widthOfGrid * Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL)
        {
            Debug.LogError("(" + _waveStrength + "," + m_widthOfGrid + ")!!SOMETHING WRONG :( ,"
                + "  THE SIZE OF WAVE IS GREATER THEN THE GRID USED TO CONTAIN THE ENEMIES!!");
        }
        for (int y = 0; y < m_widthOfGrid; y++)
        {
            for (int x = 0; x < Constants.C_GAME_CONSTANTS.NO_OF_LANES_IN_LEVEL; x++)
            {
                nUnassignedCells++;
                if (nUnassignedCells <= total_cell_size)
                {
                    // Visits cells depth by depth, and lane by lane within each depth.
                    if (nUnassignedEnemies < _waveStrength && m_enemyCells[x][y].isOccupied() == false)
                    {
                        int nValuesLeft = _waveStrength - nUnassignedEnemies;
                        // Counts cells after this one, because nUnassignedCells was already
                        // incremented. For example, 3 enemies in a grid of 2 lanes by 4 depth
                        // gives 8 cells, so the first cell passes 3 and 7 to Chance.
                        int nCellsLeft = total_cell_size - nUnassignedCells;

                        if ((ExtRandom<int>.Chance(nValuesLeft, nCellsLeft)) == true)
                        {
                            m_enemyCells[x][y].occupy();
                            nUnassignedEnemies++;
                        }
                    }
                }
            }
        }
    }

    public void fillGrid(int _waveStrength)
    {
        initializeCells(_waveStrength);
        fills(_waveStrength);
        // Stores the requested strength, not a count of the cells that were marked occupied.
        noOfEnemies = _waveStrength;
    }
 
    public EnemyCell getEnemyCell(int x, int y)
    {
        return m_enemyCells[x][y];
    }

    public void setWaveNo(int _temp)
    {
        waveNo = _temp;
    }
    public int getWaveNo()
    {
        return waveNo;
    }
}
