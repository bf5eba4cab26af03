/*
 * Drives one target in a tap mini-game. setTouchType gives the target a fresh id and a touch type,
 * then labels and tints it by that type. OnDespawned clears the type and colour so the pooled
 * object can be reused.
 */
using UnityEngine;
using UnityEngine.UI;

public class touchMonsterMiniGame : MonoBehaviour
{
	public Text _text;
	private tapTapTouchType _touchType;
	private int id;
	private SpriteRenderer _SR;
	
	void OnSpawned ()
	{
		
	}

	void OnDespawned ()
	{
		_touchType = tapTapTouchType.NONE;
		// _SR is only assigned inside setTouchType when _text is set, so this reset assumes
		// setTouchType has run with a label present.
		_SR.color = Color.white;
	}
	public tapTapTouchType getTouchType ()
	{
		return this._touchType;
	}

	public int getId ()
	{
		return this.id;
	}

	public void setTouchType (object _tapType)
	{
		// A new id is drawn on every call as the sum of two random numbers, so ids can repeat
		// between targets.
		id = ExtRandom<int>.getRandomNo(1,1000) + ExtRandom<int>.getRandomNo(30,555);
	
		// The argument arrives as a boxed object and must hold an int matching a tapTapTouchType
		// value.
		_touchType = (tapTapTouchType)((int)_tapType);
		if (_text) {
			_SR = transform.GetComponent<RectTransform> ().GetChild (0).GetComponent<SpriteRenderer> ();
			
			if(_touchType == tapTapTouchType.DOUBLE_TAP){
				_text.text = "DOUBLE TAP";
				_SR.color = Color.green;
				
			}
			else if(_touchType == tapTapTouchType.TAP)
			{
				// TAP keeps the current sprite colour, which is white after a despawn.
				_text.text = "TAP";
			}
			else
			{
				_SR.color = Color.red;
				_text.text = "DON'T TAP";
			}
		}

	}
}
