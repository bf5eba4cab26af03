/*
 * Base for weapon cards: it keeps the ShootableWeapon a card carries and the key _contains that
 * names it. DestroyCard removes the card, its model and the weapon only while the weapon has not
 * been picked. The helpers compare that key against the player's current weapon and bag.
 */
using UnityEngine;

public abstract class AbstractWeaponCard : AbstractItem
{
	protected ShootableWeapon _weaponS;
	protected bool _weaponsuccPicked;
	protected bool shootableCard;

	//contains means which weapon key stores the weapon values
	protected string _contains;
	protected AbstractWeaponCard()
	{
	}

	public bool isShootCard()
	{
		return shootableCard;
	}

	public void DestroyCard()
	{
		if (!_weaponsuccPicked) {
			if (_model) {
				if (_weaponS) {
					_weaponS.destroyWeaponCompletely ();
				}

				Destroy (_model.gameObject);
			}
			if (gameObject) {
				Destroy (gameObject);
			}
		}
	}
	public ShootableWeapon getSWeapon()
	{
		return _weaponS;
	}
	
	void OnDestroy()
	{
		if (_weaponS) {

			// Destroys the ShootableWeapon component itself, not the GameObject it sits on.
			Destroy(_weaponS);
		}
	}
	//utility
	protected bool playerIsUsingIt()
	{
		if (_player.getCurrentShootWeapon ().getName () == _contains) {
			return true;
		}
		return false;
	}
	protected bool isThereInWeaponBox()
	{
		if (Utility.getPlayer ().getBag ().contains (_contains)) {
			return true;
		}
		return false;
	}

}
