using UnityEngine;

public class achievementToggle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Takes a name but does nothing with it.
	/// </summary>
	public void toggleAchievement(string name){
	}
	
	/// <summary>
	/// Logs which achievement object was clicked.
	/// </summary>
	public void achclicked(){
		Debug.Log(gameObject.name);
	}
}
