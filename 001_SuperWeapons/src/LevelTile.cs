/*
 * Represents one level button. In Awake it loads its tile, lock, star and label prefabs; in init
 * it instantiates them at a computed grid slot on its page and parents them under the tile's main
 * sprite. LevelSelector then drives it through SendMessage: "move" shifts the main sprite during a
 * drag, and "playTween" snaps it a page left, a page right, or back to m_startPos. Lock and star
 * visibility come from setLockStatus and setStars. A tap on an unlocked tile stores the level as
 * active and loads the normal or boss challenge scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class LevelTile : MonoBehaviour
{
	private GameObject m_mainSprite;
	private bool m_locked;
	private List<GameObject> m_starSprite;
	private List<GameObject> m_emptyStarSprite;
	private GameObject m_lockSprite;
	private GameObject m_levelNumber;
	private float m_set;

	[SerializeField]
	private Vector2 m_position;

	private float m_starXGap;
	private float m_starPadding;
	private int m_levelLabel;
	private float boundsX;
	private float boundsY;

	private Vector2 pixelToWorldZero;
	private LevelTile _parentTile;

	private  List<float> restPositionList;

	/// <summary>
	/// These offsets are static, so every tile's Awake overwrites them, and all tiles share the
	/// last computed values.
	/// </summary>
	private static Vector2 m_lockOffset;
	private static Vector2 m_starOffset;
	private static Vector2 m_starGap;
	/// <summary>
	/// The rest position that reset tweens return to. It is set at the end of init and moved by one
	/// page distance on every "+" or "−" tween.
	/// </summary>
	Vector3 m_startPos;

	private int pageNo;
	/// <summary>
	/// Starts equal to pageNo, goes down on each "+" and up on each "−". So pageNo − currPageNo
	/// counts net forward page moves.
	/// </summary>
	private int currPageNo;
	private int starsObtained;

	#region SELECTOR STUFF
	public void addPagePositions (float _pos)
	{
		restPositionList.Add (_pos);
	}


	public List<float> getPageRestPositions ()
	{
		return restPositionList;
	}

	public void playTween (object _sign)
	{
		// Uses the gap between the first two recorded page positions as the slide distance, so at
		// least two positions must have been added.
		float distanceTo = Mathf.Abs (restPositionList [1] - restPositionList [0]);
		Vector2 screenWidthInWorldSpace = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (Screen.width, Screen.height));
		Vector2 xDistNegative = screenWidthInWorldSpace - pixelToWorldZero;

		string sign = (string)_sign;
		if (sign == string.Empty) {
			HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", (new Vector3 (m_startPos.x, m_startPos.y, 0.0f))).Ease (EaseType.EaseOutQuint));
		} else if (sign == "+") {
			// Always checks the C_LEVEL_SELECTOR page count, whatever the set. With 5 pages, a
			// tile accepts up to 4 net forward moves; on the fifth it only logs.
			if (pageNo - currPageNo < Constants.C_LEVEL_SELECTOR.NO_OF_PAGES-1) {
				HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", (new Vector3 (m_startPos.x, m_startPos.y, 0.0f) - new Vector3 (distanceTo, 0.0f))).Ease (EaseType.EaseOutQuint));
				m_startPos -= new Vector3 (distanceTo, 0.0f);
				currPageNo--;
			} else {
				Debug.Log ("Cannot tween this one");
			}
		} else if (sign == "-") {
			HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", (new Vector3 (m_startPos.x, m_startPos.y, 0.0f) + new Vector3(distanceTo,0.0f))).Ease (EaseType.EaseOutQuint));
			m_startPos += new Vector3 (distanceTo, 0.0f);
			currPageNo++;
		}	
	}

	public void move (object deltaO)
	{
		float delta = (float)deltaO;

		// Normalizes the drag to a 500-unit-wide reference screen. On a 1000-pixel-wide screen, a
		// 100-pixel delta becomes 50 before the pixel-to-world conversion.
		delta = delta / Screen.width * 500;
		// Subtracting the world position of pixel 0 turns an absolute conversion into a distance.
		delta = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (delta, 0)).x - pixelToWorldZero.x;
		// Only the live position changes here. m_startPos stays put, so a reset tween can undo the
		// drag.
		m_mainSprite.transform.position = new Vector3 (m_mainSprite.transform.position.x + delta, m_mainSprite.transform.position.y, m_mainSprite.transform.position.z);
	}
	#endregion

	#region INIT
	void Awake ()
	{
		m_set = Utility.getDataSave ().getChallengeSet ();

		m_levelLabel = 0;
		HOTween.Init (true, true, true);

		m_starSprite = new List<GameObject> (3);
		m_emptyStarSprite = new List<GameObject> (3);
		m_position = Vector2.zero;
		m_starOffset = Vector2.zero;
		m_starXGap = 0;
		// Screen.width / 25 is integer division before the float assignment.
		m_starPadding = Screen.width / 25;

		// m_set is a float, so it is compared with 1f. Any other set uses the C_LEVEL_SELECTOR2
		// tile and lock art.
		if (m_set == 1f) {
			pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (0, 0));
			restPositionList = new List<float> (Constants.C_LEVEL_SELECTOR.NO_OF_PAGES);
			m_mainSprite = Utility.loadResource (Constants.C_LEVEL_SELECTOR.tilePath);
			m_lockSprite = Utility.loadResource (Constants.C_LEVEL_SELECTOR.lockPath);
		} else {
			pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (0, 0));
			restPositionList = new List<float> (Constants.C_LEVEL_SELECTOR2.NO_OF_PAGES);
			m_mainSprite = Utility.loadResource (Constants.C_LEVEL_SELECTOR2.tilePath);
			m_lockSprite = Utility.loadResource (Constants.C_LEVEL_SELECTOR2.lockPath);
		}
		for (int i = 0; i < 3; i++) {
			m_starSprite.Add (Utility.loadResource (Constants.C_LEVEL_SELECTOR.starPath));
			m_emptyStarSprite.Add (Utility.loadResource (Constants.C_LEVEL_SELECTOR.emptystarPath));
		}
		m_levelNumber = Utility.loadResource (Constants.C_LEVEL_SELECTOR.levelLabelPath);
		boundsX = Utility.getBounds (m_mainSprite).x;
		boundsY = Utility.getBounds (m_mainSprite).y;

		m_lockOffset = new Vector2 (0, boundsY / 10);
		// Star spacing is twice the star bounds, which treats bounds as half-extents, consistent
		// with the 2·bounds sizes in init.
		m_starOffset = new Vector2 (Utility.getBounds (m_emptyStarSprite [0]).x * 2, Utility.getBounds (m_emptyStarSprite [0]).y * 2);
		m_starGap = new Vector2 (boundsX / 4, 0);
	}

	public bool isLocked ()
	{
		return m_locked;
	}

	public void tapped ()
	{
		if (!m_locked) {
			DataSave ds = Utility.getDataSave ();
			ds.setGameMode (Constants.C_GAME_CONSTANTS.MODES.CHALLENGE);
			ds.setActiveLevelNo (m_levelLabel);
			PathologicalGames.PoolManager.Pools ["pooleffects"].DespawnAll ();
			// Every tenth level (10, 20, …) loads the boss scene instead of the regular challenge
			// scene.
			if (m_levelLabel % 10 == 0) {
				loadBossLevel ();
			} else {
				loadLevel ();
			}
		}
	}
	private void loadLevel ()
	{
		Utility.Instance.loadLevel (Constants.C_SCENE_NAMES.CHALLANGE_MODE_LEVEL);
	}

	private void loadBossLevel ()
	{
		Utility.Instance.loadLevel (Constants.C_SCENE_NAMES.CHALLENGE_BOSS_LEVEL);
	}

	public void tappedDown ()
	{
		Utility.playScaleTween (m_mainSprite.gameObject, 1.3f, 0.2f);
	}

	public void tappedUp ()
	{
		Utility.playScaleTween (m_mainSprite.gameObject, 1.0f, 0.2f);
	}

	public int getPageNo ()
	{
		return pageNo;
	}

	public void setLockStatus (bool _locked)
	{
		m_locked = _locked;
		showHideLock ();
	}

	private void showHideLock ()
	{
		// Locking hides the level number; unlocking only hides the lock, and the number keeps
		// whatever visibility it had.
		if (m_locked) {
			m_lockSprite.gameObject.SetActive (true);
			m_levelNumber.gameObject.SetActive (false);
		} else {
			m_lockSprite.gameObject.SetActive (false);
		}
	}

	public void setStars (int _starCount)
	{
		// starsObtained is stored only for 1–3, but showStars receives the raw count.
		if (_starCount <= 3 && _starCount >= 1) {
			starsObtained = _starCount;
		}
		showStars (_starCount);
	}

	private void showStars (int _starCount)
	{
		// On an unlocked tile, the first _starCount slots show filled stars and the rest show
		// empty ones. A count of 2 fills slots 0 and 1 and leaves slot 2 empty. Locked tiles show
		// no stars.
		if (!m_locked) {
			for (int i = 0; i < _starCount; i++) {
				m_starSprite [i].gameObject.SetActive (true);
			}
			if (_starCount < 3) {
				for (int i = _starCount; i < 3; i++) {
					m_emptyStarSprite [i].gameObject.SetActive (true);
				}
			}
		}
	}
	#endregion

	public void init (int i, int j, int _columnCount, int _pageNo, LevelTile _tile, int startingTileNo,GameObject header)
	{
		pageNo = _pageNo;
		currPageNo = pageNo;
		_parentTile = _tile;

		// Level numbers run row by row. With 3 columns and 2 rows, page 1 starts at 6, so row 1,
		// column 2 becomes 6 + 3 + 2 + 1 = 12.
		m_levelLabel = startingTileNo + i * _columnCount + j + 1;
		float screenY = Screen.height-Screen.height / 10;
		// The top sixth of the screen height is held back from the grid, and the remaining height
		// and width are split into rows + 1 and columns + 1 equal gaps.
		int replaceScreeny = Screen.height-Screen.height / 6;
		int replaceScreenx = Screen.width ;

		Vector2 screenWidthInWorldSpace = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (Screen.width, Screen.height));
		Vector2 pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (0, 0));
		Vector2 worldOriginInPixel = Utility.WorldSpaceOriginInPixelPoint ();
		Vector2 boundsOfSpriteInPixel = Utility.WorldSpaceXyToPixelPoint(new Vector2(2*boundsX,2*boundsY))-worldOriginInPixel;

		// The grid always uses the C_LEVEL_SELECTOR row and column counts, whatever the set.
		float totalTileHeightInPixel = boundsOfSpriteInPixel.y*Constants.C_LEVEL_SELECTOR.NO_OF_ROWS;
		float totalTileWidthInPixel = boundsOfSpriteInPixel.x*Constants.C_LEVEL_SELECTOR.NO_OF_COLUMNS;

		float heightLeftInWorldSpace = replaceScreeny-totalTileHeightInPixel;
		float widhtLeftInWorldSpace = replaceScreenx-totalTileWidthInPixel;

		float yDistanceBetween = heightLeftInWorldSpace / (1+Constants.C_LEVEL_SELECTOR.NO_OF_ROWS);
		float xDistanceBetween = widhtLeftInWorldSpace / (1+Constants.C_LEVEL_SELECTOR.NO_OF_COLUMNS);

		// The pixel gap is converted to world units and the tile's full height (2·boundsY) is
		// added, so the result is the center-to-center spacing.
		yDistanceBetween = Utility.PixelSpaceToWorldSpaceXY(new Vector2(yDistanceBetween,0)).x-pixelToWorldZero.x + 2*boundsY;

		float headerDistance = -Utility.getScreenWidthFromWorldZero().y / 10;
		xDistanceBetween = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (xDistanceBetween, 0)).x - pixelToWorldZero.x + 2 * boundsX;
		// Each page is offset by 2 × the world screen width, and within a page the column spacing
		// comes from the gap above. The Y value steps down per row, starting below the header
		// distance.
		m_position = new Vector2(screenWidthInWorldSpace.x*_pageNo*2 - screenWidthInWorldSpace.x - boundsX + (j + 1)*xDistanceBetween, screenWidthInWorldSpace.y/2+boundsY/2 - (i*yDistanceBetween-headerDistance));

		m_mainSprite = Instantiate (m_mainSprite, new Vector3 (m_position.x, m_position.y), Quaternion.identity) as GameObject;

		Vector2 mainSpriteBounds = Utility.getBounds (m_mainSprite);

		m_mainSprite.transform.parent = _parentTile.transform;
		m_lockSprite = Instantiate (m_lockSprite, new Vector3 (m_lockOffset.x + m_mainSprite.transform.position.x, m_lockOffset.y + m_mainSprite.transform.position.y, 0), Quaternion.identity) as GameObject;

		m_lockSprite.transform.parent = m_mainSprite.transform;
		m_levelNumber = Instantiate (m_levelNumber, new Vector3 (m_mainSprite.transform.position.x, m_mainSprite.transform.position.y + mainSpriteBounds.y*0.1f, 0), Quaternion.identity) as GameObject;

		for (int cnt = 0; cnt < 3; cnt++) {
			// Filled and empty stars share the same three slots. They start from the tile's left
			// edge, step one star width apart, sit below the tile center, and start hidden.
			m_emptyStarSprite [cnt] = Instantiate (m_emptyStarSprite [cnt], new Vector3 (m_mainSprite.transform.position.x - boundsX + cnt * m_starOffset.x + m_starOffset.x / 2, m_mainSprite.transform.position.y - m_starOffset.y, 0), Quaternion.identity) as GameObject;

			m_emptyStarSprite [cnt].transform.parent = m_mainSprite.transform;
			m_emptyStarSprite [cnt].gameObject.SetActive (false);
			m_starSprite [cnt] = Instantiate (m_starSprite [cnt], new Vector3 (m_mainSprite.transform.position.x - boundsX + cnt * m_starOffset.x + m_starOffset.x / 2, m_mainSprite.transform.position.y - m_starOffset.y, 0), Quaternion.identity) as GameObject;

			m_starSprite [cnt].transform.parent = m_mainSprite.transform;
			m_starSprite [cnt].gameObject.SetActive (false);
		}
		m_levelNumber.transform.parent = m_mainSprite.transform;
		m_levelNumber.GetComponent<tk2dTextMesh> ().text = m_levelLabel.ToString ();

		m_lockSprite.SetActive (false);
		// Taken after instantiation, so the rest position is the tile's final layout position.
		m_startPos = m_mainSprite.transform.position;
	}

	public void unlockTile ()
	{
		m_lockSprite.gameObject.SetActive (false);
		m_levelNumber.gameObject.SetActive (true);
		m_locked = false;
	}

	public void lockTile ()
	{
		m_locked = true;
		// Shows the lock but leaves the level number's visibility as it was.
		m_lockSprite.SetActive (true);
	}

	public void setLevelLabel (int _label)
	{
		m_levelLabel = _label;
	}

	/// <summary>
	/// Returns the level label.
	/// </summary>
	public int setLevelNo ()
	{
		return m_levelLabel;
	}
}
