using UnityEngine;

public class squashed : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	private void OnTriggerEnter2D(Collider2D _coll)
	{
		// Only a contact with the enemy legs layer squashes this object. It plays the death
		// animation and sound, then is destroyed after 0.6 s.
		if(_coll.gameObject.layer == LayerMask.NameToLayer("enemylegs"))
		{
			gameObject.GetComponent<Animator>().SetBool("dead",true);
			SoundSystem.playPigSound();
			Destroy(gameObject, 0.6f);
		}
	}
}
