/*
 * Represents one wave of enemies. initializeWave sets its size, status and number, and addToWave
 * tags, names and collects each enemy. The status can later be forced to Active, and the wave
 * reports how many enemies it has collected.
 */
using UnityEngine;
using System.Collections.Generic;

public class BonusWave : MonoBehaviour
{
    public int _waveSize;
    [SerializeField]
    private EnumData.Status _state;
    [SerializeField]
    private int _waveNo;
    private List<AbstractEnemy> _enemiesInThisWave;
    public static EnumData.WAVE_DEFAULT_VISIBILITY m_defaultVisiblity;
    void Awake()
    {
        // A capacity of 30 only presets storage; the list still grows past it.
        _enemiesInThisWave = new List<AbstractEnemy>(30);

        Debug.Log("FROM WAVE AWAKE>>>>>>>>>>");
    }
    public void create()
    {
        
    }
    public int getWaveNo()
    {
        return _waveNo;
    }

    /// <summary>
    /// Fills in only the bookkeeping. Enemies are added separately through addToWave.
    /// </summary>
    public void initializeWave(EnumData.Status _status, int _size, int noOfWaves)
    {
        _waveSize = _size;
        _state = _status;
        _waveNo = noOfWaves;
        
    }

    public void setActive()
    {
        _state = EnumData.Status.Active;
    }

    /// <summary>
    /// Counts only the enemies registered through addToWave. An empty wave logs an error and
    /// returns -1 rather than 0, so callers must handle the negative value.
    /// </summary>
    public int noOfEnemiesInWave()
    {
        int _size = _enemiesInThisWave.Count;

        if (_size > 0) {
            return _enemiesInThisWave.Count;
        }
        else
        {
            Debug.LogError("THE NO OF ENEMIES IN THE WAVE IS <=0 So sumthing is Wrong ;/");
            return -1;
        }
    }

    public EnumData.Status status()
    {
        return _state;
    }

    public void addToWave(AbstractEnemy enemies)
    {
        // The tag is set on the enemy's GameObject, so tag-based lookups treat every wave member
        // as active.
        enemies.gameObject.tag = "activeEnemies";
        // The name comes from the count before the add. For example, the first enemy of wave 3
        // becomes "Wave3Enemy0", the next "Wave3Enemy1".
        enemies.name = "Wave" + _waveNo + "Enemy" + _enemiesInThisWave.Count;
        _enemiesInThisWave.Add(enemies);

        Debug.Log("added to list:" + enemies.ToString());
    }
    public void removeFromWave()
    {

    }

}
