/*
 * A swipeable location tile for the survival location selector. init loads and places the location
 * sprite and its lock overlay. move drags the sprite by a pixel delta, and playTween either snaps
 * it back to its rest position or slides it one page left or right, rescaling it by whether its
 * page offset reaches zero. tapped starts infinite mode in the tile's location unless the tile is
 * locked. Awake must run before init, and init must run before any of the other calls.
 */
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public class ChallengeTile : MonoBehaviour
{
	private GameObject m_mainSprite;
	private bool m_locked;
	private GameObject m_lockSprite;
	[SerializeField] private Vector2 m_position;
	private Vector2 pixelToWorldZero;
	private LocationTile _parentTile;

	/// <summary>
	/// Rest x positions fed in by addPagePositions. playTween reads only the first two and takes
	/// their distance as the width of one page step, so at least two must be added before a "+" or
	/// "-" tween.
	/// </summary>
	private List<float> restPositionList;
	private static Vector2 m_lockOffset;
	/// <summary>
	/// Rest position of the main sprite, set in init and shifted by one page step on each slide, so
	/// an empty-sign playTween returns the sprite to the page it last settled on.
	/// </summary>
	private Vector3 m_startPos;
	private int pageNo;
	/// <summary>
	/// This tile's page offset from the selected page, starting at pageNo; an offset of zero gets
	/// full scale in playTween and any other offset gets 0.8.
	/// </summary>
	private int currPageNo;
	private Vector3 instpos;
	private string locName;
	private RectTransform mainChild;
	public void addPagePositions(float _pos)
	{
		restPositionList.Add(_pos);
	}

	public List<float> getPageRestPositions()
	{
		return this.restPositionList;
	}

	public string getName()
	{
		return locName;
	}
		
	/// <summary>
	/// The argument arrives as object and is cast to string; the whole method is skipped while
	/// HOTween reports m_mainSprite as tweening.
	/// </summary>
	public void playTween(object _sign)
	{
		float deltaX = Mathf.Abs(restPositionList[1] - restPositionList[0]);
		Vector2 temppos = Utility.PixelSpaceToWorldSpaceXY(new Vector2(Screen.width, Screen.height));
		Vector2 worldpos = temppos-pixelToWorldZero;
		string sign = (string)_sign;
		if (HOTween.IsTweening (m_mainSprite) == false) {
			if (sign == string.Empty) {
				HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", new Vector3 (m_startPos.x, m_startPos.y, 0f))
					.Ease (EaseType.Linear));
			} else if (sign == "+") {
				// Slides left only while the tile has range left: with NO_OF_LOCATIONS = 3 and
				// pageNo 2, for example, currPageNo goes 2 to 1 to 0, and then 2 - 0 = 2 is not
				// below 2, so the call only logs.
				if (pageNo - currPageNo < Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS - 1) {
					// currPageNo - 1 is the offset after this step; the tile landing on zero grows
					// to full scale and sets tilenotactive true, and every other tile shrinks to
					// 0.8 and sets it false.
					if (currPageNo - 1 != 0) {
						HOTween.To (base.gameObject.transform, 0.4f, new TweenParms ().Prop ("localScale", new Vector3 (0.8f, 0.8f, 0.8f)).Ease (EaseType.Linear));
						m_mainSprite.GetComponent<Animator> ().SetBool ("tilenotactive", false);
					} else {
						HOTween.To (base.gameObject.transform, 0.4f, new TweenParms ().Prop ("localScale", new Vector3 (1f, 1f, 1f)).Ease (EaseType.Linear));
						m_mainSprite.GetComponent<Animator> ().SetBool ("tilenotactive", true);
					}
					HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", new Vector3 (m_startPos.x, m_startPos.y, 0f) - new Vector3 (deltaX, 0f, 0f))
						.Ease (EaseType.Linear));
					// The rest position and offset change as soon as the tween starts, so a later
					// snap-back targets the new page.
					m_startPos = m_startPos - new Vector3 (deltaX, 0f, 0f);
					currPageNo--;
				} else {
					Debug.Log ("Cannot tween this one");
				}
			} else if (sign == "-") {
				// This direction has no range check; the tile whose offset becomes zero
				// (currPageNo -1 before the step) gets full scale.
				if (currPageNo + 1 != 0) {
					HOTween.To (base.gameObject.transform, 0.4f, new TweenParms ().Prop ("localScale", new Vector3 (0.8f, 0.8f, 0.8f)).Ease (EaseType.Linear));
					m_mainSprite.GetComponent<Animator> ().SetBool ("tilenotactive", false);
				} else {
					HOTween.To (base.gameObject.transform, 0.4f, new TweenParms ().Prop ("localScale", new Vector3 (1f, 1f, 1f)).Ease (EaseType.Linear));
					m_mainSprite.GetComponent<Animator> ().SetBool ("tilenotactive", true);
				}
				HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", new Vector3 (m_startPos.x, m_startPos.y, 0f) + new Vector3 (deltaX, 0f, 0f))
					.Ease (EaseType.Linear));
				m_startPos = m_startPos + new Vector3 (deltaX, 0f, 0f);
				currPageNo++;
			}
		}

	}

	/// <summary>
	/// Drag handler: it subtracts the world x of pixel 0 from the world x of the pixel delta, so
	/// only the scale of the mapping counts. It shifts the sprite horizontally and leaves
	/// m_startPos unchanged.
	/// </summary>
	public void move(object deltaO)
	{
		float delta = (float)deltaO;
		delta = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (delta, 0)).x - pixelToWorldZero.x;
		m_mainSprite.transform.position = new Vector3(m_mainSprite.transform.position.x + delta,m_mainSprite.transform.position.y,m_mainSprite.transform.position.z);
	}
	void Awake()
	{
		HOTween.Init (true, true, true);
		locName = string.Empty;
		m_position = Vector2.zero;
		// instpos and pixelToWorldZero are cached here, so init and move depend on Awake having
		// run first.
		instpos = (Vector3)Utility.getScreenWidthFromWorldZero ();
		pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (0, 0));
		// The list is created with capacity NO_OF_LOCATIONS but holds no entries until
		// addPagePositions is called.
		restPositionList = new List<float> (Constants.C_LOCATION_SELECTOR_SURVIVAL.NO_OF_LOCATIONS);
	}

	public bool isLocked()
	{
		return m_locked;
	}
	public void tapped()
	{
		if (m_locked == false) {
			// Only these three names are stored as the survival location; any other unlocked tile
			// still starts infinite mode without changing the stored location.
			if (locName == Constants.C_LOCATION_SELECTOR_SURVIVAL.FOREST || locName == Constants.C_LOCATION_SELECTOR_SURVIVAL.NATURE ||
			    locName == Constants.C_LOCATION_SELECTOR_SURVIVAL.CITY) {
				Utility.getDataSave ().setSurvivalModeLocation (locName);
			}
			Utility.getDataSave ().setGameMode (Constants.C_GAME_CONSTANTS.MODES.INFINITE);
			Utility.Instance.loadLevel (Constants.C_SCENE_NAMES.InfiniteMode);
			// Every spawned object in the "pooleffects" pool is despawned as the scene load is
			// requested.
			PathologicalGames.PoolManager.Pools["pooleffects"].DespawnAll();
		} else {
			Utility.getDataSave ().showImportantMessages ("This set is currently locked.");
		}
	}

	public void tappedDown()
	{
		// Press feedback: the sprite is passed to Utility.playScaleTween with 1.3 and 0.2, and
		// tappedUp does nothing afterwards.
		Utility.playScaleTween(m_mainSprite.gameObject, 1.3f, 0.2f);
	}
	public void tappedUp()
	{
	}

	public int getPageNo()
	{
		return pageNo;
	}

	public void setLockStatus(bool _locked)
	{
		m_locked = _locked;
		showHideLock ();
	}
	private void showHideLock()
	{
		if (m_locked) {
			m_lockSprite.gameObject.SetActive (true);
		} else {
			m_lockSprite.gameObject.SetActive (false);
		}
	}

	public string getLocationName()
	{
		return locName;
	}

	/// <summary>
	/// Loads prefab "location" + (i + 1), so page 0 uses location1, and places it at x = i *
	/// instpos.x / 2.3, which spaces tiles by that fraction of the screen-bounds x.
	/// </summary>
	public void init(int i, LocationTile _tile, string loc)
	{
		pageNo = i;
		locName = loc;
		currPageNo = pageNo;
		_parentTile = _tile;
		float width = Screen.height - Screen.height / 10;
		float height = -(Utility.getScreenWidthFromWorldZero().y / 10);
		m_position = new Vector2 (i * instpos.x/2.3f, 0f);
		string path = "prefabs/locations/location" + (i + 1).ToString();
		m_mainSprite = Utility.loadResource (path);
		m_mainSprite = Instantiate (m_mainSprite, new Vector3 (m_position.x, m_position.y, 0), Quaternion.identity) as GameObject;
		m_mainSprite.transform.parent = _parentTile.transform;
		path = "prefabs/locations/lock";
		m_lockSprite = Utility.loadResource (path);
		// The lock sits at m_lockOffset from the main sprite and is parented to it, so it follows
		// drags and slides; it stays hidden until setLockStatus(true).
		m_lockSprite = Instantiate (m_lockSprite, new Vector3 (m_lockOffset.x+ m_mainSprite.transform.position.x,m_lockOffset.y + m_mainSprite.transform.position.y, 0), Quaternion.identity) as GameObject;
		m_lockSprite.transform.parent = m_mainSprite.transform;
		m_lockSprite.SetActive (false);
		m_startPos = m_mainSprite.transform.position;
		// Every tile except page 0 starts at the 0.8 scale that playTween gives to tiles away from
		// the selected page.
		if (pageNo != 0)
		{
			transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		}
	}
}
