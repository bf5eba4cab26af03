/*
 * Shows a pooled health pack of level 1, 2 or 3 at a given position, 0.3 seconds after
 * `createCard`. The pack gets a quick scale pulse and a repeating brightness flicker driven by two
 * coroutines that restart each other. Five seconds after it appears, `destructCard` returns the
 * pack to the pool if it was not taken and destroys this object.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class HealthCard : MonoBehaviour {

	private Transform _modelTransform;
	private Vector2 posInst;
	private float xPos;
	private string m_type;
	private Vector3 m_pos;

	private void Awake () {
		xPos = 0f;
		m_pos = Vector3.zero;
		m_type = string.Empty;
		posInst = Utility.getScreenWidthFromWorldZero ();
	}

	/// <summary>
	/// A taken potion has already despawned itself, so only an untaken one is returned here; the
	/// card goes either way.
	/// </summary>
	private void destructCard(){
		if(_modelTransform && !_modelTransform.gameObject.GetComponent<HealthPotion>().getIsTaken()){ 
			PathologicalGames.PoolManager.Pools["pooleffects"].Despawn (_modelTransform);
		}
		Destroy (gameObject);
	}

	/// <summary>
	/// Brightens by 0.08 every 0.1 s until red passes 1, then hands over to `fadeColor`. Because
	/// the two coroutines start each other, the flicker lasts until the renderer is gone.
	/// </summary>
	private IEnumerator showColor(SpriteRenderer e){
		while(e && e.color.r <= 1f) {
			e.color += new Color (0.08f, 0.08f, 0.08f, 0);
			yield return new WaitForSeconds (0.1f);
		}
		StopCoroutine ("showColor");
		StartCoroutine ("fadeColor", e);
	}

	/// <summary>
	/// Darkens until red drops below 0.65. Example: from 1.0, five steps give 0.60, which ends the
	/// loop, and `showColor` then needs six steps to reach 1.08.
	/// </summary>
	IEnumerator fadeColor(SpriteRenderer e){
		while(e && e.color.r >= 0.65f) {
			e.color -= new Color (0.08f, 0.08f, 0.08f, 0);
			yield return new WaitForSeconds (0.1f);
		}
		StopCoroutine ("fadeColor");
		StartCoroutine ("showColor", e);
	}

	/// <summary>
	/// The type string selects the pool prefab. Only "level1", "level2" and "level3" spawn
	/// anything.
	/// </summary>
	private void showcard(){
		SoundSystem.playHealthGeneratedSound ();
		if (m_type == "level1") 
			_modelTransform = PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("healthpackl1", m_pos, Quaternion.identity);
		else if (m_type == "level2") 
			_modelTransform = PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("healthpackl2", m_pos, Quaternion.identity);
		else if (m_type == "level3") {
			_modelTransform = PathologicalGames.PoolManager.Pools ["pooleffects"].Spawn ("healthpackl3", m_pos, Quaternion.identity);
		}

		if (_modelTransform) {
			HOTween.To (_modelTransform, 0.2f, new TweenParms ().Prop ("localScale", new Vector3 (0.9f, 0.9f, 1f)).Ease(EaseType.EaseOutQuint)
				.OnComplete (backToNormalScale));
		}
		StartCoroutine ("fadeColor", _modelTransform.GetComponent<SpriteRenderer> ());
		Invoke("destructCard",5f);
	}

	/// <summary>
	/// This tween's completion calls the same method, so a 0.2 s tween to scale 1 keeps being
	/// re-issued while the pack's transform exists.
	/// </summary>
	private void backToNormalScale(){
		if (_modelTransform) {
			HOTween.To (_modelTransform, 0.2f, new TweenParms ().Prop ("localScale", new Vector3 (1f, 1f, 1f)).Ease (EaseType.EaseOutQuint)
				.OnComplete (backToNormalScale));
		}
	}

	/// <summary>
	/// Only stores the arguments. The spawn happens in `showcard` after a 0.3 s delay.
	/// </summary>
	public void createCard(Vector3 _pos , string _type){
		m_type = _type;
		m_pos = _pos;
		Invoke ("showcard", 0.3f);
	}

}
