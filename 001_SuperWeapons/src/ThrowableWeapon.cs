using UnityEngine;

/// <summary>
/// Base of the bombs the player throws. The throw strength is read from the throw bar: the inner
/// bar's x scale grows while the throw button is held, the outer bar is its frame. One pair of bars
/// serves every throwable weapon, so they are static and made once.
/// </summary>
public class ThrowableWeapon : Weapon {

	public static SpriteRenderer throwBarOuterSprite;
	public static SpriteRenderer throwBarSprite;

	/// <summary>
	/// How far the throw button has been charged, 0 when released.
	/// </summary>
	protected float currentThrowBtnPower;
	protected float throwForceX;
	/// <summary>
	/// True while the throw button is held.
	/// </summary>
	protected bool throwOn;

	public ThrowableWeapon () {}

	public virtual void Throw ()
	{
	}

	/// <summary>
	/// Makes the throw bars if they are not there yet (hidden until a throw is charged) and resets
	/// the charge.
	/// </summary>
	protected void loadData()
	{
		if(!throwBarOuterSprite)
		{
			throwBarOuterSprite = makeBar("prefabs/bars/throwbarouter");
		}
		if(!throwBarSprite)
		{
			throwBarSprite = makeBar("prefabs/bars/throwbar");
		}
		currentThrowBtnPower = 0f;
		throwForceX = 0f;
	}

	private SpriteRenderer makeBar(string path)
	{
		GameObject bar = Instantiate(Utility.loadResource(path)) as GameObject;
		bar.SetActive(false);
		return bar.GetComponent<SpriteRenderer>();
	}
}
