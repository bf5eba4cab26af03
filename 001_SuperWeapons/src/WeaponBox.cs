using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The guns in the player's bag, in the order they are switched through: the weapon cards, each
/// holding its gun. UP switches to the next gun and DOWN to the previous one, going round at the
/// ends. The gun in hand is the player's current one; the box follows it, so a gun the player was
/// handed directly still counts as the current one.
/// </summary>
public class WeaponBox : MonoBehaviour {

	List<AbstractWeaponCard> m_weapons;
	int m_currentIndex;

	public void init()
	{
		m_weapons = new List<AbstractWeaponCard>();
		m_currentIndex = 0;
	}

	/// <summary>
	/// A new gun goes right after the one in hand, so the next switch UP takes it. When the gun in
	/// hand is not in the box yet (the starting and challenge guns are handed to the player before
	/// their card is added), the card goes at the end and becomes the current one.
	/// </summary>
	public void addItemToWeaponBox(AbstractItem item)
	{
		AbstractWeaponCard card = (AbstractWeaponCard)item;
		int inHand = indexOfWeaponInHand();
		if(inHand >= 0)
		{
			m_weapons.Insert(inHand + 1, card);
			m_currentIndex = inHand;
		}
		else
		{
			m_weapons.Add(card);
			m_currentIndex = m_weapons.Count - 1;
		}
	}

	public bool contains(string name)
	{
		for (int i = 0; i < m_weapons.Count; i++) {
			ShootableWeapon w = m_weapons[i].getSWeapon();
			if(w && w.getName() == name)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// nextOrPrev is Constants.C_UP_DOWN.UP (next gun) or DOWN (previous gun). The player hides the
	/// old gun and shows the new one.
	/// </summary>
	public void switchToWeapon(string nextOrPrev)
	{
		if(m_weapons.Count < 2)
		{
			return;
		}
		int i = getCurrentIndex();
		if(nextOrPrev == Constants.C_UP_DOWN.UP)
		{
			i = (i + 1) % m_weapons.Count;
		}
		else if(nextOrPrev == Constants.C_UP_DOWN.DOWN)
		{
			i = (i - 1 + m_weapons.Count) % m_weapons.Count;
		}
		switchToIndex(i);
	}

	/// <summary>
	/// Switches to the gun added last.
	/// </summary>
	public void switchToLastWeapon()
	{
		if(m_weapons.Count > 0)
		{
			switchToIndex(m_weapons.Count - 1);
		}
	}

	/// <summary>
	/// Drops the gun in hand: the previous gun takes its place and the dropped one is destroyed,
	/// its card leaving the bag. The only gun left is never dropped.
	/// </summary>
	public void destroyActiveWeapon()
	{
		if(getActiveWeaponCountHack() <= 1)
		{
			return;
		}
		int i = getCurrentIndex();
		AbstractWeaponCard dropped = m_weapons[i];
		m_weapons.RemoveAt(i);
		m_currentIndex = (i - 1 + m_weapons.Count) % m_weapons.Count;
		player _player = Utility.getPlayer();
		_player.switchShootWeaponTo(m_weapons[m_currentIndex].getSWeapon(), true);
		_player.getBag().removeFromBag(dropped);
	}

	/// <summary>
	/// Ammo left in all the guns in the box.
	/// </summary>
	public int getTotalAmmoCount()
	{
		int total = 0;
		for (int i = 0; i < m_weapons.Count; i++) {
			ShootableWeapon w = m_weapons[i].getSWeapon();
			if(w)
			{
				total += (int)w.getAmmoCount();
			}
		}
		return total;
	}

	/// <summary>
	/// Guns held, counted from the cards that have one.
	/// </summary>
	public int getWeaponsCount()
	{
		int count = 0;
		for (int i = 0; i < m_weapons.Count; i++) {
			if(m_weapons[i].getSWeapon() != null)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Guns still alive: a gun destroyed outside the box (Unity's null) is not counted.
	/// </summary>
	public int getActiveWeaponCountHack()
	{
		int count = 0;
		for (int i = 0; i < m_weapons.Count; i++) {
			if(m_weapons[i] && m_weapons[i].getSWeapon())
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Cards in the box.
	/// </summary>
	public int getItemsCount()
	{
		return m_weapons.Count;
	}

	/// <summary>
	/// Index of the next free place, which is also the number of cards in the box.
	/// </summary>
	public int getIndex()
	{
		return m_weapons.Count;
	}

	/// <summary>
	/// The challenge guns are handed to the player one after the other, so the last of the count
	/// added is the one in hand.
	/// </summary>
	public void setCurrentWeaponIndexForChallengeWeapons(int count)
	{
		m_currentIndex = Mathf.Clamp(count - 1, 0, Mathf.Max(m_weapons.Count - 1, 0));
	}

	private void switchToIndex(int i)
	{
		m_currentIndex = i;
		Utility.getPlayer().switchShootWeaponTo(m_weapons[i].getSWeapon());
	}

	/// <summary>
	/// The gun in the player's hand if it is in the box, else the index last set.
	/// </summary>
	private int getCurrentIndex()
	{
		int inHand = indexOfWeaponInHand();
		if(inHand >= 0)
		{
			m_currentIndex = inHand;
		}
		return Mathf.Clamp(m_currentIndex, 0, m_weapons.Count - 1);
	}

	private int indexOfWeaponInHand()
	{
		ShootableWeapon inHand = Utility.getPlayer().getCurrentShootWeapon();
		if(inHand)
		{
			for (int i = 0; i < m_weapons.Count; i++) {
				if(m_weapons[i].getSWeapon() == inHand)
				{
					return i;
				}
			}
		}
		return -1;
	}
}
