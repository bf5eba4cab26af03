/*
 * Owns the gameplay weapon bar, made of a background prefab with ammo text and a tile for the
 * active weapon, plus a child ActiveWeaponBoxMenu whose visibility it toggles. Awake creates the
 * menu object and loads the background prefab. init must run afterwards to instantiate the
 * background, find the ammo Text and hand the player to the menu, because updateAmmo and
 * changeActiveWeapon depend on them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveWeaponBox : MonoBehaviour {

    ActiveWeaponBoxMenu _upgradeMenu;
    GameObject _activeWeaponTile;
    int _activeWeaponAmmo;
    GameObject background;
    GameObject ammo;
    bool weaponMenuVisible;
    Text _ammoText;
    DataSave _d;
    float yTop ;
    Vector2 inst;
    /// <summary>
    /// Until init runs, background refers to the loaded prefab rather than a scene instance.
    /// </summary>
    void Awake()
    {
        weaponMenuVisible = false;
        _upgradeMenu = new GameObject("upgradeMenu").AddComponent<ActiveWeaponBoxMenu>(); 
        _upgradeMenu.transform.parent = this.gameObject.transform;
        background = Utility.loadResource("Prefabs/GameplayUI/weaponbar");
        _upgradeMenu.loadResources();
    }

    public ActiveWeaponBoxMenu getUpgradeMenuBox()
    {
        return _upgradeMenu;
    }

    public bool isUpgradeMenuVisible()
    {
        return weaponMenuVisible;
    }

    public void toggleWeaponMenu()
    {
        weaponMenuVisible = !weaponMenuVisible;
        _upgradeMenu.setVisibility(weaponMenuVisible);
    }

    public void init()
    {
        _upgradeMenu.init(Utility.getPlayer());
        inst = Utility.getScreenWidthFromWorldZero();
        // With inst (16, 10) the bar sits at y = -5 + 1 = -4, one tenth of the height above the
        // bottom edge, and its x is offset from the left edge by inst.x /
        // healthbar_weaponbarXPosDen.
        Vector2 instPos = new Vector2(-inst.x/2 + inst.x/Constants.C_GAMEPLAY_UI.healthbar_weaponbarXPosDen, -inst.y / 2+inst.y/10);
        background = Instantiate(background, instPos, Quaternion.identity) as GameObject;
        background.gameObject.transform.parent = this.gameObject.transform;
        // The ammo label must be the background's second child.
        _ammoText = background.transform.GetChild(1).GetComponent<Text>();
        _d = Utility.getDataSave();
    }
    public void updateAmmo(int _ammo)
    {
       
        _ammoText.text = _ammo.ToString();
    }

    /// <summary>
    /// Destroys any previous tile and instantiates the new one at the position of the scene object
    /// whose name matches the prefab, or at the world origin if there is none. The tile is tilted
    /// 30 degrees about this object's forward axis, parented under the background, and then the
    /// menu and ammo text are refreshed.
    /// </summary>
    public void changeActiveWeapon(GameObject tileImage, int ammo)
    {
        if (_activeWeaponTile)
            Destroy(_activeWeaponTile);
        Vector2 inst =  Utility.getScreenWidthFromWorldZero();
        GameObject pos = GameObject.Find(tileImage.name);
       Vector3 instPos= Vector3.zero;
        if(pos)
        {
            instPos = pos.transform.position;
        }
        _activeWeaponTile = tileImage;
        _activeWeaponTile = Instantiate(_activeWeaponTile, instPos , Quaternion.AngleAxis(30 ,transform.forward)) as GameObject;
        _activeWeaponTile.transform.parent = background.transform;
        _activeWeaponTile.transform.position = instPos;
        _upgradeMenu.updateData();
        updateAmmo(ammo);
    }
}
