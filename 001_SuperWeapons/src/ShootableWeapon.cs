using UnityEngine;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// Base of the guns the player holds (Pistol, Chaingun, ...) and of the placed party turrets (*_m).
/// Each gun fills the fields in its Awake and fires through its own ReadyToShoot, which the player
/// sends by message. The player and the weapon box only talk to a gun through this class.
/// </summary>
public class ShootableWeapon : Weapon {

	/// <summary>
	/// True while the gun is the one shown in the player's hand.
	/// </summary>
	protected bool active;
	protected bool autoRefillable;
	protected float bulletInterval;
	protected float bulletSpeed;
	/// <summary>
	/// True for a gun that fires while the screen is held (the flamethrower).
	/// </summary>
	protected bool m_continuousShoot;
	/// <summary>
	/// 0 for a new gun; the store's upgrade makes it 1 and upgradeToNextLvl can take it to 2.
	/// </summary>
	protected int m_upgradeLevel;

	/// <summary>
	/// Set once weaponObject is the copy in the player's hand instead of the loaded prefab.
	/// </summary>
	private bool m_weaponInHand;

	private const int MAX_UPGRADE_LEVEL = 2;

	public ShootableWeapon () {}

	public virtual void Shoot ()
	{
	}

	public string getName()
	{
		return _weaponName;
	}

	public float getAmmoCount()
	{
		return ammo;
	}

	public void addAmmo(int count)
	{
		ammo += count;
	}

	public GameObject getTileImage()
	{
		return tileImage;
	}

	/// <summary>
	/// Damage of one hit: the power class, plus half of it for every upgrade level (a level-1
	/// MEDIUM gun, 18, hits for 27).
	/// </summary>
	public int getWeaponPower()
	{
		return (int)_weaponPower + (int)_weaponPower * m_upgradeLevel / 2;
	}

	public bool isContinousWeapon()
	{
		return m_continuousShoot;
	}

	/// <summary>
	/// True while the gun is the active one in hand (set by showWeapon, cleared by hideWeapon).
	/// </summary>
	public bool isShowing()
	{
		return active;
	}

	/// <summary>
	/// True while the gun's model is visible. The flamethrower shows its model a moment after
	/// showWeapon, so for that moment isShowing is true and this is not.
	/// </summary>
	public bool isWeaponShowing()
	{
		return weaponObject && weaponObject.activeSelf;
	}

	/// <summary>
	/// Puts the model in view. A gun that declares its own showWeapon has it run instead.
	/// </summary>
	public void showWeapon()
	{
		if(!callWeaponsOwn("showWeapon"))
		{
			weaponObject.SetActive(true);
			active = true;
		}
	}

	/// <summary>
	/// Takes the model out of view. A gun that declares its own hideWeapon has it run instead.
	/// </summary>
	public void hideWeapon()
	{
		if(!callWeaponsOwn("hideWeapon"))
		{
			active = false;
			weaponObject.SetActive(false);
		}
	}

	/// <summary>
	/// A shot plays the player's attack pose, which shows the gun if it was put away; the pose
	/// drops back once the shot is out.
	/// </summary>
	public void setAnimationState(bool state)
	{
		player _p = _player.GetComponent<player>();
		if(state)
		{
			_p.setPlayerToAttackIdle();
		}
		_p.setplayerAniToAttacking(state);
		CancelInvoke("attackAnimationOver");
		if(state)
		{
			Invoke("attackAnimationOver", Mathf.Max(bulletInterval, 0.2f));
		}
	}

	protected void attackAnimationOver()
	{
		if(_player)
		{
			_player.GetComponent<player>().setplayerAniToAttacking(false);
		}
	}

	/// <summary>
	/// The starting gun of a run: in hand and shown at once.
	/// </summary>
	public void InstantiateWeapon()
	{
		stickWeaponToPlayerAndHide();
		showWeapon();
	}

	/// <summary>
	/// A gun picked from a card: in hand but hidden, the switch that follows shows it.
	/// </summary>
	public void InstantiateWeaponFromCard()
	{
		stickWeaponToPlayerAndHide();
	}

	/// <summary>
	/// Copies the model into the player's hand (child 0 of the player, so it moves with the
	/// player) and hides it. The copy is made once.
	/// </summary>
	public void stickWeaponToPlayerAndHide()
	{
		if(!m_weaponInHand)
		{
			if(!_player)
			{
				_player = Utility.getPlayer().gameObject;
			}
			Transform hand = _player.transform;
			if(hand.childCount > 0)
			{
				hand = hand.GetChild(0);
			}
			weaponObject = Instantiate(weaponObject, hand.position, weaponObject.transform.rotation) as GameObject;
			weaponObject.transform.parent = hand;
			m_weaponInHand = true;
		}
		hideWeapon();
	}

	/// <summary>
	/// Removes the gun for good: its model in the hand and its own object.
	/// </summary>
	public void destroyWeaponCompletely()
	{
		active = false;
		// Before it is in hand weaponObject is the prefab, which is not destroyed.
		if(m_weaponInHand && weaponObject)
		{
			Destroy(weaponObject);
		}
		Destroy(gameObject);
	}

	/// <summary>
	/// In-game upgrade of this gun by one level, up to level 2.
	/// </summary>
	public void upgradeToNextLvl(string weaponName)
	{
		if(weaponName == _weaponName && m_upgradeLevel < MAX_UPGRADE_LEVEL)
		{
			m_upgradeLevel++;
		}
	}

	/// <summary>
	/// Several guns declare their own showWeapon/hideWeapon without override (Chaingun's updates
	/// its position first, the flamethrower's shows the model after a delay). Those hide ours, so a
	/// call made through a ShootableWeapon reference would never reach them. This finds the most
	/// derived method of that name, with no parameters, declared below this class, and runs it.
	/// Returns false when the gun has none, so the caller does the plain work itself.
	/// </summary>
	private bool callWeaponsOwn(string methodName)
	{
		for(System.Type t = GetType(); t != null && t != typeof(ShootableWeapon); t = t.BaseType)
		{
			MethodInfo own = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if(own != null)
			{
				try
				{
					own.Invoke(this, null);
				}
				catch(TargetInvocationException e)
				{
					// Let the gun's own error through as it is.
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return true;
			}
		}
		return false;
	}
}
