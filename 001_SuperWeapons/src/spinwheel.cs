/*
 * Drag-to-spin prize wheel. A touch starting on the left half of the screen lets the player turn
 * it by hand. A quick release spends one spin card and sets an angular velocity that the needle
 * later reads. The needle calls resetRotating when a spin ends, and touch handlers live from
 * OnEnable to OnDisable.
 */
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;


public class spinwheel : MonoBehaviour {
	private GameObject _model;
	private bool touchOn;
	private bool rotating;
	private Vector3 instPos;
	public GameObject wheel;
	private Vector3 startpos;

	//spin
	public Text spinCountText;
	private DataSave _dataSave;

	private GameObject m_backBtn;
	private int spinValue;
	public spinneedle _needle;
	/// <summary>
	/// Reset on each touch start; only touches that begin on a picked object in the left half of
	/// the screen may drag or spin.
	/// </summary>
	public bool onRightPlace;
	// Use this for initialization
	void Start () {
		_dataSave = Utility.getDataSave ();
		SoundSystem.stopHeartbeatsound ();
		m_backBtn = Utility.loadResource (Constants.C_NEW_UI.headerBackBtn);
		instPos = Utility.getScreenWidthFromWorldZero ();
		touchOn = false;
		rotating = false;
		startpos = transform.position;	
		spinValue = _dataSave.getSpinCardsCount ();

		int coinleft = (int)Unibiller.GetCurrencyBalance ("gold");
		GameObject costOfSpin = GameObject.FindGameObjectWithTag ("coinsspincard");
		if (costOfSpin) {
			costOfSpin.GetComponent<Text>().text = "250(" + coinleft + " COINS)";
		}
		Vector3 backBtnPos = new Vector3 (-instPos.x/2 - instPos.x/30, instPos.y/2 + instPos.y/24, 0);
		m_backBtn = Instantiate (m_backBtn, backBtnPos, Quaternion.identity) as GameObject;

		if (spinCountText) {
			spinCountText.text = spinValue.ToString();
		}
	}

	public void init(){
		_model = Utility.loadResource (Constants.C_Paths.SPIN_WHEEL);
		_model = Instantiate (_model, Vector3.zero, Quaternion.identity) as GameObject;
	}

	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
	}
	
	void On_TouchStart(Gesture _gesture){
		onRightPlace = false;
		if (_gesture.pickObject) {						
			GameObject pickedObj = _gesture.pickObject;
			if(pickedObj && _gesture.position.x <= Screen.width/2){
				onRightPlace = true;
				spinValue = _dataSave.getSpinCardsCount ();
				Holoville.HOTween.HOTween.Kill (transform);
				touchOn = true;
				if (pickedObj.tag == "backBtn") {
					Utility.exchangeRendererVisiblity(pickedObj,pickedObj.transform.GetChild(0).gameObject);				
				}	
			}
		}		
	}
	
	void On_TouchDown(Gesture _gesture){
		if (_gesture.pickObject) {
			if(!rotating && spinValue > 0){
				if(_gesture.pickObject.tag == "backBtn"){				
				}else if(onRightPlace){
					Vector3 touchPointInWorld = (Vector3)Utility.PixelSpaceToWorldSpaceXY (_gesture.position);
					
					// The turn per frame is the horizontal world distance from wheel centre to
					// finger, times 2.7; a finger 1 unit right of centre turns the wheel 2.7
					// degrees.
					float rotateVal = touchPointInWorld.x - this.transform.position.x;
					
					this.gameObject.transform.Rotate(this.gameObject.transform.forward, rotateVal * 2.7f);
				}
			}
		}
	}
	
	void On_TouchUp(Gesture _gesture) {
		
		touchOn = false;

		bool extraSpinActive = _dataSave.isSpinWheelActive ();
		spinValue = _dataSave.getSpinCardsCount ();

		Debug.Log (onRightPlace);
		// A spin needs a release within 2 seconds, no spin running, at least one card and an
		// active wheel; otherwise only a back-button release is handled.
		if (_gesture.actionTime < 2 && !rotating && spinValue > 0 && extraSpinActive) {
			if (_gesture.pickObject && _gesture.pickObject.tag == "backBtn") {
				_dataSave.incSpinsAndSave (0);				
				GameObject backBtn = _gesture.pickObject;
				Utility.exchangeRendererVisiblity (backBtn, backBtn.transform.GetChild (0).gameObject);
				
				if (Utility.withInRect (_gesture.position, backBtn)) {			
					Utility.touchAction (backBtn);
				}
			}else if(onRightPlace){
				if(_needle){
					_needle.setStayHackEnabledTo(true);			
				}
				int spinLeft = Utility.getDataSave().spinCardsIncDec (-1);

				if(spinCountText){
					spinCountText.text = spinLeft.ToString();
				}

				SoundSystem.playSpinSound();

				float diff = _gesture.startPosition.x - _gesture.position.x;
				// A 250-pixel horizontal swipe gives 2.5, clamped to 1..3, so angular velocity
				// lands near 2.5×600 = 1500 to 2.5×650 = 1625 degrees per second.
				diff = Mathf.Abs(diff)/100;

				// Blocks dragging and further spins until resetRotating clears it.
				rotating = true;

				float actionFactor = Mathf.Clamp(diff,1,3);

				float minMaxValue = ExtRandom<float>.getRandomNo(600.0f, 650f);

				rigidbody2D.angularVelocity = actionFactor * minMaxValue;

			}
		}else if(_gesture.pickObject) {
			GameObject backBtn = _gesture.pickObject;
			
			if (backBtn.tag == "backBtn") {
				Utility.exchangeRendererVisiblity (backBtn, backBtn.transform.GetChild (0).gameObject);
				_dataSave.incSpinsAndSave (0);
				
				
				if (Utility.withInRect (_gesture.position, backBtn)) {			
					Utility.touchAction (backBtn);
				}
			}
		}
	}

	public void setRotating(bool val){
		rotating = val;
	}

	public void resetRotating(){
		// When spinCardsIncDec(0) returns zero or less, rotating is set back to true, so no new
		// spin can start, and a message reports no cards left.
		rotating = false;

		int spinLeft = Utility.getDataSave().spinCardsIncDec (0);
		if (spinLeft <= 0) {
			rotating = true;
			_dataSave.showOKMsgBox("0 spin cards left", null,string.Empty);
		}	
	}

	/// <summary>
	/// Unsubscribing is needed because EasyTouch events are static and would otherwise keep calling
	/// this object once disabled or destroyed (a destroyed one is disabled first).
	/// </summary>
	void OnDisable(){
		UnsubscribeEvent ();
	}

	void OnDestroy(){
		_dataSave.setOkNoToggleMsgBoxTo (false);
	}

	void UnsubscribeEvent(){
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}	

	// Update is called once per frame
	void Update () {
		// Pinning the position each frame leaves the physics body free only to rotate.
		transform.position = startpos;	
	}


}
