/*
 * Stores the player reference passed to init and a timer that resetTime sets back to zero, while
 * Awake starts both costs at zero.
 */
using UnityEngine;

public class ActiveWeaponBoxMenu : MonoBehaviour {


    GameObject upgradeBtn;
    GameObject addAmmoBtn;
    GameObject destroyBtn;
    int upgradeCost;
    int ammoCost;
    Vector3 inst;
    float currTime;
    player m_player;
    bool isShowing;

	void Awake () {
        upgradeCost = 0;
        ammoCost = 0; 
	}

    public void loadResources()
    {
 
    }

    public void updateData()
    {
    }

    public void setVisibility(bool state)
    {
    }

    void show()
    {
    }

    void hide()
    {
    }
    public void init(player _p)
    {
        m_player = _p;
    }

    public void resetTime()
    {
        currTime = 0f;
    }
}
