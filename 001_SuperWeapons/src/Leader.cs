/*
 * One leaderboard row. init records the name, score and row index and loads the background, name
 * and score prefabs; showLeader later instantiates them, stacking rows down from the shared top
 * header, with name and score parented to the background. move scrolls the row vertically by a
 * pixel delta. playTween returns the row to its shown position or to the position saved by
 * storeBottomPos.
 */
using UnityEngine;
using Holoville.HOTween;
public class Leader:MonoBehaviour
{
	private GameObject m_mainSprite;
	private GameObject m_scoreOBJ;
	private GameObject m_nameOBJ;
	private string m_name;
	private string m_iconPath;
	private int m_score;
	private string m_backgroundPath;
	[SerializeField]
	private Vector2 m_position;
	private int m_textLabelValue;
	private Vector2 m_bounds;
	private int leaderNo;

	static int count = 0;
	Vector2 pixelToWorldZero;
	[SerializeField]
	private Vector2 bottomPos;
	/// <summary>
	/// Shared by every row, so setTopHeaderForPadding must be called before any showLeader, which
	/// measures this object.
	/// </summary>
	private static GameObject m_topHeaderForPadding = null;
	public string getName()
	{
		return m_name;
	}
	public Vector3 getPos()
	{
		return m_mainSprite.transform.position;
	}
	public static void setTopHeaderForPadding(GameObject obj)
	{
		m_topHeaderForPadding = obj;
	}
	public GameObject getMainSprite()
	{
		return m_mainSprite;
	}

	public GameObject getScoreOBJ()
	{
		return m_scoreOBJ;
	}

	public int getScore()
	{
		return m_score;
	}

	public float getBoundsY()
	{
		return Utility.getBounds (m_mainSprite).y;
	}

	public void showLeader()
	{
		Vector2 screenBounds = Utility.getScreenWidthFromWorldZero ();
		float topHeaderBtnBounds = Utility.getBounds (m_topHeaderForPadding).y;
		float leaderBoundsY = Utility.getBounds (m_mainSprite).y;
		float leaderBoundsX = Utility.getBounds (m_mainSprite).x;
		// Rows step down by twice the row height: with screenBounds.y 10, header height 1, row
		// height 0.5 and leaderNo 3, y = 5 - 1 - 3 = 1.
		Vector2 pos = new Vector2 (0, screenBounds.y / 2 - topHeaderBtnBounds - (leaderNo * leaderBoundsY*2));
		Vector2 bounds = Utility.getBounds (m_mainSprite);
		Vector2 nameInstPos = new Vector2(pos.x - screenBounds.x / 2, pos.y);
		Vector2 nameInstPos1 = new Vector2 (pos.x - bounds.x + (screenBounds.x/(4*10)), pos.y);
		Vector2 scoreInstPos2 = new Vector2(bounds.x-(screenBounds.x/7), pos.y);
		// The bounds above are measured on the loaded prefabs; from here on, the fields refer to
		// the new instances.
		m_mainSprite = Instantiate (m_mainSprite, new Vector3 (pos.x, pos.y, 0), Quaternion.identity) as GameObject;
		m_scoreOBJ = Instantiate (m_scoreOBJ,(Vector3)scoreInstPos2, Quaternion.identity) as GameObject;
		m_scoreOBJ.GetComponent<tk2dTextMesh> ().text = m_score.ToString ();
		m_nameOBJ = Instantiate (m_nameOBJ, (Vector3)nameInstPos1, Quaternion.identity) as GameObject;
		m_nameOBJ.GetComponent<tk2dTextMesh> ().text = m_name.ToString ();
		// Parenting makes the name and score follow the background when it is moved or tweened.
		m_scoreOBJ.transform.parent = m_mainSprite.transform;
		m_nameOBJ.transform.parent = m_mainSprite.transform;
		// Saved as the rest position that an empty-sign playTween returns to.
		m_position = pos;
	}

	/// <summary>
	/// Any sign other than empty or "bottom" does nothing.
	/// </summary>
	public void playTween(object s)
	{
		string sign = (string)s;
		if (sign == string.Empty) {
			HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", new Vector3 (m_position.x, m_position.y, 0))
				.Ease (EaseType.Linear));
		} else if (sign == "bottom") {
			HOTween.To (m_mainSprite.gameObject.transform, 0.4f, new TweenParms ().Prop ("position", new Vector3 (bottomPos.x, bottomPos.y, 0))
				.Ease (EaseType.Linear));
		}


	}

	public void storeBottomPos()
	{
		bottomPos = m_mainSprite.transform.position;
	}

	public void init(string name, int score, int no)
	{
		leaderNo = no;
		m_name = name;
		m_score = score;
		m_mainSprite = Utility.loadResource (Constants.C_NEW_UI.LeaderBoard.background);
		m_scoreOBJ = Utility.loadResource (Constants.C_NEW_UI.LeaderBoard.PlayerScore);
		m_nameOBJ = Utility.loadResource (Constants.C_NEW_UI.LeaderBoard.PlayerName);
	}
	public void move(object deltaO)
	{
		float delta = (float)deltaO;
		// The pixel delta is converted through the x axis of the pixel-to-world mapping, with
		// pixel 0's world x subtracted so only the scale counts, and is then applied to y.
		delta = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (delta, 0)).x - pixelToWorldZero.x;
		m_mainSprite.transform.position = new Vector3(m_mainSprite.transform.position.x,m_mainSprite.transform.position.y + delta,m_mainSprite.transform.position.z);
	}
	void Awake()
	{
		pixelToWorldZero = Utility.PixelSpaceToWorldSpaceXY (new Vector2 (0, 0));
	}
}
