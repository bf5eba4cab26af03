using UnityEngine;
using KGFUtils.Settings;
using UnityEngine.UI;
using Constants;

public class GameCurrency : MonoBehaviour
{
    #region create the instance of itself

    //here is the self instance
    private static GameCurrency _currency = null;
    public static GameCurrency Instance
    {
        get
        {
			// The first access, or the first after the object was destroyed, creates a GameObject
			// named "Currency" with this component; Unity's == null sees a destroyed one.
			return _currency != null ? _currency : (_currency = new GameObject("Currency").AddComponent<GameCurrency>());
        }
    }

	#endregion

	#region life part in Unity life cycle
	private int currentPoints;

	// player points includes the score.
	private bool pointsError () {
		Debug.LogError ("!!ERROR:Something wrong with the points system!!");
		return false;
	}

	public bool addToPoints(EnumData.POINTS_TABLE point) {
		// The range is checked before the change, so a total can land outside
		// 0..MAX_POINTS_IN_GAME. After that, every add and remove logs and returns false.
		if (currentPoints >= 0 && currentPoints <= Constants.C_GAME_CONSTANTS.MAX_POINTS_IN_GAME) {
			currentPoints += (int)point;
			return true;
		}

		return pointsError ();

	}

	public bool removePoints(EnumData.POINTS_USED_TABLE itemPoint) {
		if ((int)itemPoint > currentPoints) {
			return false;
		}
		if (currentPoints >= 0 && currentPoints <= Constants.C_GAME_CONSTANTS.MAX_POINTS_IN_GAME) {
			currentPoints -= (int)itemPoint;
			return true;
		}

		return pointsError ();

	}

	void OnEnable() {
		
	}

	void Awake() {
		currentPoints = 0;
	}

	// Use this for initialization
	void Start () {
		currentPoints = 0;
	}

	#endregion

}
