using UnityEngine;

/// <summary>
/// Keeps DataSave's connected flag in step with the device's network state. dataLoader enables it once
/// DataSave is there; forceCheck updates the flag at once from anywhere.
/// </summary>
public class InternetChecker : MonoBehaviour {

	void OnEnable()
	{
		forceCheck();
	}

	void Update()
	{
		forceCheck();
	}

	public static void forceCheck()
	{
		GameObject ds = GameObject.Find( "DataSave" );
		if( ds )
		{
			ds.GetComponent<DataSave>().setConnected( Application.internetReachability != NetworkReachability.NotReachable );
		}
	}
}
