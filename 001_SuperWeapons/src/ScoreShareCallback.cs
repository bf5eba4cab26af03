/*
 * An App42 callback for sharing a score: on success it logs and resets Time.timeScale to 1, and
 * exceptions are ignored.
 */
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;
public class ScoreShareCallback : App42CallBack {

	public void OnSuccess(object response)
	{
		Debug.Log("Score successfully shared");
		Time.timeScale = 1;
	}
	public void OnException(System.Exception  e)
	{
	}
}
