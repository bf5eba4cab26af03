using UnityEngine;

/// <summary>
/// In-play touch router on the object named "touch". Game.enableComponents turns it on once play
/// can take input; while it is on, every EasyTouch event of the game scene goes through here to
/// the mode's own entry points:
/// - one player (survival, challenge, hardcore): a held touch to player.screenTouched, a release
///   to Utility.touchAction for a tapped pickup (coin, ammo card, spin card, health), then to
///   player.updateSwipe when the finger travelled far enough to be a swipe, then always to
///   player.setTouchUp; a simple tap to player.simpleTap (weapon cards);
/// - one-player party: OnePlayerParty.touchDown and touchUp;
/// - two-player party: twoPlayer.touchDown, touchDownCont and touchUp.
/// </summary>
public class SwipeDetector : MonoBehaviour
{
	private player m_player;
	private string m_mode;

	/// <summary>
	/// EasyTouch events are static, so the handlers are removed when this turns off or goes away.
	/// </summary>
	private void OnEnable()
	{
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}

	private void OnDisable()
	{
		UnsubscribeEvent();
	}

	private void OnDestroy()
	{
		UnsubscribeEvent();
	}

	private void UnsubscribeEvent()
	{
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}

	private void On_TouchStart(Gesture gesture)
	{
		string mode = getMode();
		if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
		{
			Utility.getGame().GetComponent<twoPlayer>().touchDown(gesture);
		}
		else if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			Utility.getGame().GetComponent<OnePlayerParty>().touchDown(gesture);
		}
	}

	/// <summary>
	/// Raised every frame the finger stays down.
	/// </summary>
	private void On_TouchDown(Gesture gesture)
	{
		string mode = getMode();
		if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
		{
			Utility.getGame().GetComponent<twoPlayer>().touchDownCont(gesture);
		}
		else if(mode != Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			player p = getPlayer();
			if(p)
			{
				p.screenTouched(gesture);
			}
		}
	}

	private void On_TouchUp(Gesture gesture)
	{
		string mode = getMode();
		if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER)
		{
			Utility.getGame().GetComponent<twoPlayer>().touchUp(gesture);
		}
		else if(mode == Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			Utility.getGame().GetComponent<OnePlayerParty>().touchUp(gesture);
		}
		else
		{
			if(gesture.pickObject)
			{
				Utility.touchAction(gesture.pickObject);
			}
			player p = getPlayer();
			if(p)
			{
				// A swipe is taken first: it marks the release as a swipe, so setTouchUp then
				// neither fires nor moves for it.
				if(isSwipe(gesture))
				{
					p.updateSwipe(gesture);
				}
				p.setTouchUp(gesture);
			}
		}
	}

	private void On_SimpleTap(Gesture gesture)
	{
		string mode = getMode();
		if(mode != Constants.C_GAME_CONSTANTS.MODES.PARTY_MULTIPLAYER && mode != Constants.C_GAME_CONSTANTS.MODES.PARTY)
		{
			player p = getPlayer();
			if(p)
			{
				p.simpleTap(gesture);
			}
		}
	}

	/// <summary>
	/// A release counts as a swipe once the finger has travelled a twentieth of the screen height;
	/// the player decides what each length does.
	/// </summary>
	private bool isSwipe(Gesture gesture)
	{
		return gesture.swipeLength >= Screen.height / 20f;
	}

	private string getMode()
	{
		if(m_mode == null)
		{
			m_mode = Utility.getDataSave().getGameMode();
		}
		return m_mode;
	}

	/// <summary>
	/// The player while it is in play; a hidden player (pause, game over) takes no touches.
	/// </summary>
	private player getPlayer()
	{
		if(!m_player)
		{
			GameObject p = GameObject.FindGameObjectWithTag("Player");
			if(p)
			{
				m_player = p.GetComponent<player>();
			}
		}
		if(m_player && m_player.gameObject.activeInHierarchy)
		{
			return m_player;
		}
		return null;
	}
}
