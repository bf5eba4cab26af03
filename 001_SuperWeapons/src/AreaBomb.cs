/*
 * Implements a thrown area bomb. Awake and Start load its prefabs and stats and parent it to the
 * player. Throw launches a bomb instance, with its force read from the throw bar.
 * bombCollidedSuccess then detonates that instance, shakes the camera and damages each enemy
 * inside a rectangle around it. ammoObject links the two steps: it holds the live instance that
 * the explosion reads and destroys.
 */
using UnityEngine;

public class AreaBomb : ThrowableWeapon,IThrowable
{
	private float throwPosX;
	private float throwPosY;
	public float xv;
	public float yv;
	private Vector2 pos;
	private float areaRadiusX;
	private float areaRadiusY;
	private GameObject m_particleEffect;

	public AreaBomb(){}
	
	void  Awake ()
	{
		throwOn = false;

		loadData ();

		areaRadiusX = Constants.C_WEAPON.AREA_BOMB_RADIUS_X;
		areaRadiusY = Constants.C_WEAPON.AREA_BOMB_RADIUS_Y;
		tileImage = Utility.loadResource("prefabs/WeaponTiles/simplebombtile");
		m_particleEffect = Utility.loadResource(Constants.C_Paths.PE_SIMPLE_BOMB_PREFAB);
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		_weaponName = Constants.C_WEAPON.THROW_WEAPON_NAMES.AREABOMB;
		ammoObject = (Resources.Load(Constants.C_Paths.BOMB_L3_PREFAB) as GameObject);
		this.ammo = 20;
		weaponObject = (Resources.Load(Constants.C_Paths.BOMB_L3_PREFAB) as GameObject);
		Debug.Log("simple bomb awake");
	}

	void decreaseAmmo()
	{
		this.ammo--;
	}

	public override void Throw ()
	{
		currentThrowBtnPower = 0f;
		ThrowableWeapon.throwBarOuterSprite.gameObject.SetActive(false);
		ThrowableWeapon.throwBarSprite.gameObject.SetActive(false);
		throwForceX = ThrowableWeapon.throwBarSprite.gameObject.transform.localScale.x;
		Debug.Log("throwing some bomb");
		ammoObject = (Resources.Load(Constants.C_Paths.BOMB_L3_PREFAB) as GameObject);
		// From here ammoObject is the thrown instance rather than the prefab, so
		// bombCollidedSuccess explodes the most recently thrown bomb.
		ammoObject = Instantiate(ammoObject) as GameObject;
		ammoObject.GetComponent<storeParent>().setParent(gameObject);
		ammoObject.transform.position = Utility.getPlayer().transform.position;
		// Both components are equal, so the bomb leaves up and to the right at 45 degrees; a throw
		// bar scale of 0.6 gives a velocity of (6, 6).
		Vector3 tempVel = new Vector3(throwForceX*10,throwForceX*10,0);
		ammoObject.rigidbody2D.velocity = tempVel;
		decreaseAmmo();

	}

	public void bombCollidedSuccess()
	{
		if(!m_particleEffect)
		{
			m_particleEffect = Utility.loadResource(Constants.C_Paths.PE_SIMPLE_BOMB_PREFAB);
		}
		m_particleEffect = Instantiate(m_particleEffect, ammoObject.transform.position,Quaternion.identity) as GameObject;
		// Destroy takes effect at the end of the frame, so the loop below can still read the
		// bomb's position.
		Destroy(ammoObject.gameObject);
		Camera.main.GetComponent<_CameraShake>().DoShake(2,new Vector3(0.5f,0.5f,0),Vector3.zero,0.1f,100,0.2f,0f,true);
		//apply damage to enemies within range
		GameObject[] objs = GameObject.FindGameObjectsWithTag("enemy");

		foreach(GameObject o in objs)
		{
				float dx = Mathf.Abs(o.transform.position.x - ammoObject.transform.position.x);
				float dy = Mathf.Abs(o.transform.position.y - ammoObject.transform.position.y);
				Debug.Log(dx+","+dy);

				// The area test is strict on each axis. With radii 2 and 1, an enemy offset by
				// (1.5, 0.8) is hit, but one at (2, 0) is not.
				if(dx<areaRadiusX && dy<areaRadiusY)
				{
					// Health lives on the enemy's parent object, and the weapon-power enum value
					// is cast to an integer to give the damage.
					HealthManager hScript = o.transform.parent.GetComponent<HealthManager>();
					hScript.decHealthBy(o.gameObject, (int)_weaponPower,Vector3.zero);
				}

		}
	}

	private void destroyBomb()
	{
		Destroy(ammoObject);
	}

	void Start()
	{
		_weaponPower = EnumData.WEAPON_POWER.VERYLOW;
		ammoObject = (Resources.Load(Constants.C_Paths.BOMB_L3_PREFAB) as GameObject);
		killCount = 0;
		throwPosX = _player.transform.position.x - 1;
		throwPosY = _player.transform.position.y + 1;
		this.transform.parent = _player.transform;
	}
	
	public void doTrick()
	{
	}
	
	public void hideWeapon()
	{
	}
	
	public void showWeapon()
	{
	}
}
