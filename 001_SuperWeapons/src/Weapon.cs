using UnityEngine;

/// <summary>
/// Base of every weapon: the shootable guns, the throwable bombs and the party bombs. It only holds
/// what they share; each weapon fills these in its own Awake.
/// </summary>
public class Weapon : MonoBehaviour {

	/// <summary>
	/// Damage class; its int value is the damage of one hit.
	/// </summary>
	protected EnumData.WEAPON_POWER _weaponPower;
	protected int killCount;
	/// <summary>
	/// Screen size in world units (Utility.getScreenWidthFromWorldZero), for range checks.
	/// </summary>
	protected Vector2 hl;
	protected GameObject _player;
	protected string _weaponName;
	/// <summary>
	/// Tile shown in the weapon bar for this weapon.
	/// </summary>
	protected GameObject tileImage;
	/// <summary>
	/// The weapon's model: the loaded prefab until the weapon is put in the player's hand, then the
	/// copy in the scene.
	/// </summary>
	protected GameObject weaponObject;
	protected GameObject ammoObject;
	protected float ammo;

	public Weapon () {}
}
