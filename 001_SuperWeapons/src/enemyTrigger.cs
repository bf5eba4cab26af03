using UnityEngine;
using App42Plugin;

public class enemyTrigger : MonoBehaviour
{	
	void Start ()
	{
	}
	private void OnTriggerEnter2D(Collider2D _coll)
	{
	}
	
	
	/// <summary>
	/// Both trigger callbacks are empty, so contacts cause no action.
	/// </summary>
	private void OnTriggerExit2D(Collider2D _coll)
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
