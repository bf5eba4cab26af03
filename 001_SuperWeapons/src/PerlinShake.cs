/*
 * Shakes the main camera with smooth noise. Each frame it advances a random starting point by
 * speed times progress, reads Noise.GetNoise on two axes, scales the result by magnitude and a
 * fade factor, and places the camera there. It restores the original position when the duration
 * ends. Setting test triggers PlayShake once from Update.
 */
using UnityEngine;
using System.Collections;
using Util;

public class PerlinShake : MonoBehaviour {

	
	#region Public vars
	public bool test;
	public float duration = 0.5f;
	public float speed = 1.0f;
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
	
	void Update () {
		if(test)
		{
			test = false;
			PlayShake();
		}
	}

	IEnumerator Shake() {
		float elapsed = 0f;
		
		Vector3 originalCamPos = Camera.main.transform.position;
		
		float randomStart = Random.Range(-1000.0f, 1000.0f);

        
		while (elapsed < duration) {
			
			elapsed += Time.deltaTime;			
			
			float percentComplete = elapsed / duration;
            // The shake runs at full strength for the first half and then fades linearly; at 0.75,
            // 2*0.75-1 = 0.5 gives damper 0.5.
            float damper = 1.0f - Mathf.Clamp(2.0f * percentComplete - 1.0f, 0.0f, 1.0f);
		

			// map noise to [-1, 1]
            float alpha = randomStart + speed * percentComplete;
            float x = Noise.GetNoise(alpha, 0f, 0f) * 2.0f - 1.0f;
            float y = Noise.GetNoise(0f, alpha, 0f) * 2.0f - 1.0f;

			
			x *= magnitude * damper;
			y *= magnitude * damper;
			
			Camera.main.transform.position = new Vector3(x, y,originalCamPos.z);
				
			yield return null;
		}
		
		Camera.main.transform.position = originalCamPos;
	}
}
