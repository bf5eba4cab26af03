/*
 * Fires a gravity beam in single shots. ReadyToShoot gates each shot on ammo and a one-second
 * cooldown, and unlimited mode skips both checks. pullEnemyAndKill raycasts ahead for the first
 * enemy and draws a line-renderer beam to it. Two timed Invokes then knock that enemy back with an
 * impulse and, 0.1 s later, tell its parent to run gravitygunattack. The enemy field carries the
 * target between those delayed steps.
 */
using UnityEngine;

public class GravityGun : ShootableWeapon {

	private GameObject m_particleEffect;
	private Vector3 posInst;

	private bool shootBtnDown = false;
	private bool enemyCanBePulled = false;
	
	private float bulletGap;
	private float lastTime = 0;
	private float currTime = 0;

	private LineRenderer gGunEffect;

	private GameObject m_activeEnemy;

	private bool unlimited;

	private GameObject enemy;
	private float xDist;

	public GravityGun ()
	{
	}

	void Awake ()
	{
		unlimited = false;
		if(Utility.getDataSave().isUnlimitedAmmoOn() == "true")
		{
			unlimited = true;
		}
		lastTime = 0;
		currTime = 0;
		shootBtnDown = false;
		enemyCanBePulled = false;
		m_continuousShoot = false;
		// Beam range is the screen-edge x measured from world zero, divided by 1.1; an edge at 11
		// gives a range of 10.
		xDist = (Utility.getScreenWidthFromWorldZero().x)/1.1f;
		_player = GameObject.FindGameObjectWithTag("Player").gameObject;
		
		if(Utility.itsUpgradeWeaponGame())
		{
			m_upgradeLevel = Utility.getDataSave().getUpgradeLvlGravityGun();
		}
		else
		{
			m_upgradeLevel = 0;
		}
		_weaponPower = EnumData.WEAPON_POWER.HIGH;
		this.ammo = 5;
		bulletInterval = 0.2f;
		bulletSpeed = 10f;
		autoRefillable = false;
		tileImage = Utility.loadResource("prefabs/WeaponTiles/gravityguntile");
		active = true;
		weaponObject = (Resources.Load(Constants.C_Paths.WEAPON_GRAVITYGUN_PREFAB) as GameObject);
		_weaponName = Constants.C_WEAPON.SHOOTABLE_WEAPON_NAMES.GRAVITYGUN;

	}

	// Use this for initialization
	void Start () 
	{
		bulletGap = 1;
		lastTime = 0;
		currTime = 0;
		xDist = (Utility.getScreenWidthFromWorldZero().x)/1.1f;
		// The beam's line renderer is the third child of the weapon object, and it stays hidden
		// until a shot hits.
		gGunEffect = weaponObject.transform.GetChild(2).GetComponent<LineRenderer>();
		if(gGunEffect)
		{
			gGunEffect.enabled = false;
		}
	}

	void pullEnemyAndKill()
	{
		// The mask limits the ray to the enemies layer, so only the nearest enemy in front and
		// within xDist is returned.
		RaycastHit2D hit = Physics2D.Raycast(weaponObject.transform.position,transform.right,xDist,1<<LayerMask.NameToLayer("enemies"));	
		
		//ammo per shot
		decreaseAmmo();
		// Ammo has already dropped, even in unlimited mode, and the clamp below keeps it from
		// going negative. Recording lastTime starts the cooldown.
		lastTime = currTime;
		if(this.ammo <=0)
		{
			this.ammo = 0;
		}
		#region CheckPresenceOfEnemyInRange
		if(hit.collider!=null)
		{
			
			if(hit.collider.gameObject.layer == LayerMask.NameToLayer("enemies"))
			{
				gGunEffect.enabled = true;
				enemy = hit.collider.gameObject;
				gGunEffect.SetPosition(0,transform.position);
				Transform t = hit.collider.transform;
				Vector3 goTo = new Vector3(t.position.x,t.position.y+0.3f,0);
				gGunEffect.SetPosition(1,goTo);
				Transform tt;
				tt = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("gravitygunfire",posInst,Quaternion.identity);
				// These calls replace the pair set just above, so the beam finally runs from the
				// first child to the enemy's pivot.
				gGunEffect.SetPosition(0,posInst);
				gGunEffect.SetPosition(1,hit.collider.gameObject.transform.position);
				Invoke("pullEnemy",0.2f);
			}

		}
		#endregion
		else
		{
			//if no enemy found the gravity gun effect is shown
			Transform tt;
			tt = PathologicalGames.PoolManager.Pools["pooleffects"].Spawn("gravitygunfire",posInst,Quaternion.identity);
		}
	}

	void pullEnemy()
	{
		gGunEffect.enabled = false;
		if(enemy)
		{
			// The impulse scales with frame time: at about 0.0167 s per frame it is roughly -333
			// along x. gravityScale 0.1 then makes the enemy fall slowly.
			enemy.rigidbody2D.AddForce(new Vector2(-20000*Time.deltaTime,0), ForceMode2D.Impulse);
			enemy.rigidbody2D.gravityScale = 0.1f;
			SoundSystem.playMonsterScream();
			Invoke("stopPulling",0.1f);
		}
	}

	void stopPulling()
	{
		if(enemy)
		{
			enemy.transform.parent.SendMessage("gravitygunattack");		
		}
	}

	public void ReadyToShoot()
	{
		posInst = weaponObject.transform.GetChild(0).transform.position;
		// With bulletGap 1, a tap 0.6 s after the last shot is silently ignored, while a tap 1.2 s
		// after it fires. Only an empty magazine posts the zero-ammo notice.
		currTime = Time.time;
		if(unlimited)
		{
			SoundSystem.playGravityGunSound();
			gGunEffect.SetPosition(0,posInst);
			pullEnemyAndKill();
		}
		else if(this.ammo > 0 && currTime - lastTime >= bulletGap)
		{
			SoundSystem.playGravityGunSound();
			gGunEffect.SetPosition(0,posInst);
			pullEnemyAndKill();

		}
		else if(this.ammo <=0)
		{
			NotificationCenter.DefaultCenter.PostNotification(this, NotificationList.ZERO_AMMO_SHOOT_WEAPON); 
		}
		
	}
	
	public void hideWeaponBasic()
	{
		active = false;
		weaponObject.SetActive(false);
	}
	
	public void showWeapon()
	{
		weaponObject.SetActive(true);
		active = true;
		
	}
	
	public void increaseAmmoBy()
	{
		if(active)
		{
		}
	}
	
	void decreaseAmmo()
	{
		this.ammo--;
	}

	public override void Shoot ()
	{

	}
}
