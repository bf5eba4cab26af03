/*
 * Models one cell of an enemy grid. It records whether the cell is occupied, the enemy name that
 * fills it, a difficulty level defaulting to Level1, and a world position. The two static
 * factories wrap the constructors, and the cell width is shared by all cells as a quarter of the
 * screen's world-space width.
 */
using UnityEngine;

public class EnemyCell
{
    private bool occupied;
    private string occupiedBy;

    private EnumData.ENEMY_DIFFICULTY difficulty;
    /// <summary>
    /// Computed once, when the class is first initialised. It converts the screen's pixel width to
    /// world space and divides by 4, so it does not follow later screen size changes.
    /// </summary>
    private static float widthInWorldCoordinates = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width, 0)).x / 4;
    private Vector3 m_positionInGameSpace;
    public EnemyCell()
    {

        occupied = false;
        occupiedBy = Constants.C_ENEMY.NAMES.NONE;
        difficulty = EnumData.ENEMY_DIFFICULTY.Level1;
        m_positionInGameSpace = Vector3.zero;
    }
    /// <summary>
    /// Leaves the position at its default of Vector3.zero, the same as the parameterless
    /// constructor.
    /// </summary>
    public EnemyCell(string _occupiedBy, bool _occupied)
    {
        occupiedBy = _occupiedBy;
        occupied = _occupied;
        difficulty = EnumData.ENEMY_DIFFICULTY.Level1;
    }
    /// <summary>
    /// Giving a name alone marks the cell occupied.
    /// </summary>
    public EnemyCell(string _occupiedBy)
    {
        occupiedBy = _occupiedBy;
        occupied = true;
        difficulty = EnumData.ENEMY_DIFFICULTY.Level1;
    }

    /// <summary>
    /// There is no matching way to clear occupancy here, so once a cell is occupied it stays that
    /// way.
    /// </summary>
    public void occupy()
    {
        if (!occupied) {
            occupied = true;
        }
    }

    public static float getWidthOfCellInWorldSpace()
    {
        return widthInWorldCoordinates;
    }

    /// <summary>
    /// A position is stored only for occupied cells. An unoccupied cell is always pinned to
    /// Vector3.zero, so call occupy first if the position should stick.
    /// </summary>
    public void setPositionInGameSpace(Vector3 _vec)
    {
        if (occupied) {
            m_positionInGameSpace = _vec;
        }
        else {
            m_positionInGameSpace = Vector3.zero;
        }
    }
    public bool isOccupied()
    {
        return occupied;
    }
    public void setDifficulty(EnumData.ENEMY_DIFFICULTY _diff)
    {
        difficulty = _diff;

    }

    public static EnemyCell createEnemyCell(string _occupiedBy, bool _occupied)
    {
        return new EnemyCell(_occupiedBy, _occupied);
    }
    public static EnemyCell createEnemyCell(string _occupiedBy)
    {
        return new EnemyCell(_occupiedBy);
    }


}
