using UnityEngine;

/// <summary>
/// A sheep of the challenge levels. It joins Game's sheep list, from which the bats take their
/// targets; a bat that grabs it sends batAttackedSheep, and the sheep counts as lost for the stars.
/// </summary>
public class Sheep : MonoBehaviour {

	void Start () {
		Utility.getGame ().addSheep (gameObject);
	}

	public void batAttackedSheep(){
		SoundSystem.playSheepSound ();
		Utility.getDataSave ().incSheepKilled ();
		Utility.getGame ().updateSheepList (gameObject);
	}
}
