/*
 * Jitters the main camera around its starting position with a fresh random offset every frame. The
 * offset is scaled by magnitude and fades out over the last quarter of the duration, after which
 * the camera is put back. PlayShake restarts the coroutine.
 */
using System;
using UnityEngine;
using System.Collections;
using Util;

public class RandomShake : MonoBehaviour {

	#region Public vars
	public bool test;
	public float duration = 0.5f;
	public float magnitude = .1f;
	#endregion
	
	#region Public Methods
	/// <summary>
	/// Play Shake Animation
	/// </summary>
	public void PlayShake()
	{
		StopAllCoroutines();
		StartCoroutine("Shake");
	}
	#endregion
	
	void Update () 
    {
        if (test) 
        {
            test = false;
        }
	}

	
	IEnumerator Shake() {
		float elapsed = 0f;
		
		Vector3 originalCamPos = Camera.main.transform.position;
		

		while (elapsed < duration) {
			
			elapsed += Time.deltaTime;			
			
			float percentComplete = elapsed / duration;
			
			float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);
		
			// Random.value lies in [0,1], so times 2 minus 1 maps it to [-1,1]; each frame's value
			// is drawn independently.
			float x = UnityEngine.Random.value * 2.0f - 1.0f;
            float y = UnityEngine.Random.value * 2.0f - 1.0f;

			x *= magnitude * damper;
			y *= magnitude * damper;
			
			Camera.main.transform.position = new Vector3(originalCamPos.x + x, originalCamPos.y + y,originalCamPos.z);
				
			yield return null;
		}
		
		Camera.main.transform.position = originalCamPos;
	}
}
