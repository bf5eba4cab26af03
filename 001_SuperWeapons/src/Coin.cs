/*
 * Controls a collectable coin that drifts down, stops after a random 7 to 9 seconds and destroys
 * itself 3 seconds later unless it is collected. When collected, a HOTween move shrinks it to half
 * scale and flies it to a spot near the top of the screen, after which it is destroyed. On level 1
 * the collider starts disabled and `stopItemTut` turns it on. That call also cancels the timed
 * stop, so the tutorial coin is not auto-destroyed. Tween targets are fractions of `posInit`, the
 * value taken from `Utility.getScreenWidthFromWorldZero` in `Awake`.
 */
using UnityEngine;
using Holoville.HOTween;

public class Coin : MonoBehaviour {

	private Vector2 posInit;
	private GameObject coinSign;

	private void loadResources(){
		coinSign = GameObject.FindGameObjectWithTag ("coinsign"); 
	}

	public void Awake () {
		posInit = Utility.getScreenWidthFromWorldZero ();
		loadResources ();
		startCoin ();
		if (Utility.getDataSave().getActiveLevelNo() == 1)
			GetComponent<BoxCollider2D> ().enabled = false;
	}

	/// <summary>
	/// Cancelling the pending `stopItem` means the coin is never halted by the timer and never
	/// scheduled for destruction through it.
	/// </summary>
	public void cancelDestroyCoin(){
		CancelInvoke ("stopItem");
	}

	/// <summary>
	/// `i == 1` sends the coin to the negative-x side and any other value to the positive-x side.
	/// Example with `posInit` (10, 6): `i == 1` gives x = -5 + 0.33 = -4.67, otherwise x = 5 - 1 =
	/// 4, and y = 3 - 0.4 = 2.6 in both cases.
	/// </summary>
	public void playTween(int i){
		if (i == 1) {
			HOTween.To (transform, 0.4f, new TweenParms ().Prop ("position", 
			                                                     new Vector3 (-posInit.x / 2f + (posInit.x / 30f),
			             	posInit.y / 2 - (posInit.y / 15), 1f))
				.Ease (EaseType.EaseOutQuint)
				.Prop ("localScale", new Vector3 (0.5f, 0.5f, 1f))
				.OnComplete (tweenComplete));
		} else {
			HOTween.To (transform, 0.4f, new TweenParms ().Prop ("position", 
			                                                     new Vector3 (posInit.x / 2 - (posInit.x / 10f),
			                                                              posInit.y / 2 - (posInit.y / 15), 1f))
				.Ease (EaseType.EaseOutQuint)
				.Prop ("localScale", new Vector3 (0.5f, 0.5f, 1f))
				.OnComplete (tweenComplete));
		}
	}

	/// <summary>
	/// Party mode uses y / 16 instead of y / 8, so the coin lands higher. With `posInit.y` = 8 the
	/// target y is 3.5 instead of 3.
	/// </summary>
	public void playTween(){
		if (Utility.getDataSave().getGameMode() == Constants.C_GAME_CONSTANTS.MODES.PARTY) {
			HOTween.To (transform, 0.4f, new TweenParms ().Prop ("position", 
			                                              new Vector3 (-posInit.x / 2f + (posInit.x / 30f),
			             posInit.y / 2 - (posInit.y / 16f), 1f))
				.Ease (EaseType.EaseOutQuint)
				.Prop ("localScale", new Vector3 (0.5f, 0.5f, 1f))
		    			.OnComplete (tweenComplete));
		} else {
			HOTween.To (transform, 0.4f, new TweenParms ().Prop ("position", 
			                                              new Vector3 (-posInit.x / 2f + (posInit.x / 30f),
			             posInit.y / 2 - (posInit.y / 8f), 1f))
				.Ease (EaseType.EaseOutQuint)
				.Prop ("localScale", new Vector3 (0.5f, 0.5f, 1f))
			    			.OnComplete (tweenComplete));
		}
	}

	/// <summary>
	/// On level 1 the game's tutorial step is told the coin arrived before the coin is destroyed.
	/// </summary>
	void tweenComplete(){
		if(Utility.getDataSave().getActiveLevelNo() == 1){
			Game game = Utility.getGame ();
			if (game)
				game.coinLevel1TutComplete ();
		}
		if (gameObject) {
			Destroy (gameObject);
		}
	}

	void OnDestroy() {
	}

	public void startCoin(){
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, -50f * Time.fixedDeltaTime);
		float time = ExtRandom<int>.getRandomNo (70, 90) / 10f;
		Invoke ("stopItem", time);
	}

	public void destroyItemIn(float time){
		if(gameObject != null)
			Destroy (gameObject, time);
	}
	/// <summary>
	/// This re-enables the collider that `Awake` disabled on level 1 and stops the coin in place
	/// without scheduling its destruction.
	/// </summary>
	public void stopItemTut(){
		if (Utility.getDataSave().getActiveLevelNo() == 1) 
			GetComponent<BoxCollider2D>().enabled = true;
		CancelInvoke ("stopItem");
		gameObject.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
	}
	public void stopItem(){
		if (gameObject) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
			destroyItemIn (3f);
		}
	}
}
