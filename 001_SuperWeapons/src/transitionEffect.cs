using UnityEngine;
using Holoville.HOTween;
public class transitionEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Scales to 4.3 and back every half second, looping forever.
		HOTween.To(transform,0.5f,new
		           TweenParms().Prop("localScale",new Vector3(4.3f,4.3f,4.3f))
		            	.Loops(-1,LoopType.Yoyo)
		            	.Ease (EaseType.EaseInBounce)
		           	);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
