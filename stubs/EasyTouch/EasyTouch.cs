// Stand-in for EasyTouch 3 (Hedgehog Team): the static events On_TouchStart, On_TouchDown (each frame held after
// the first), On_TouchUp and On_SimpleTap, raised in EngineLoop.BeforeUpdate from Unity's Input (one finger), and
// their Gesture (positions, action time, swipe, the picked object).
using System;
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
	public enum SwipeType { None, Left, Right, Up, Down, Other }

	public delegate void TouchStartHandler(Gesture gesture);
	public delegate void TouchDownHandler(Gesture gesture);
	public delegate void TouchUpHandler(Gesture gesture);
	public delegate void SimpleTapHandler(Gesture gesture);

	// A tap is shorter than this (seconds) and never strays further than StationaryTolerance pixels.
	const float LongTapTime = 1f;
	const float StationaryTolerance = 25f;

	static TouchStartHandler s_touchStart;
	static TouchDownHandler s_touchDown;
	static TouchUpHandler s_touchUp;
	static SimpleTapHandler s_simpleTap;

	public static event TouchStartHandler On_TouchStart { add { Hook(); s_touchStart += value; } remove { s_touchStart -= value; } }
	public static event TouchDownHandler On_TouchDown { add { Hook(); s_touchDown += value; } remove { s_touchDown -= value; } }
	public static event TouchUpHandler On_TouchUp { add { Hook(); s_touchUp += value; } remove { s_touchUp -= value; } }
	public static event SimpleTapHandler On_SimpleTap { add { Hook(); s_simpleTap += value; } remove { s_simpleTap -= value; } }

	// The finger being followed.
	static bool s_touching, s_strayed;
	static Vector2 s_startPosition;
	static float s_startTime;
	static GameObject s_picked;

	static void Hook()
	{
		EngineLoop.BeforeUpdate -= Tick;
		EngineLoop.BeforeUpdate += Tick;
		EngineLoop.Resetting -= Clear;
		EngineLoop.Resetting += Clear;
	}

	static void Clear()
	{
		s_touchStart = null;
		s_touchDown = null;
		s_touchUp = null;
		s_simpleTap = null;
		s_touching = false;
		s_picked = null;
	}

	static void Tick()
	{
		if (Input.touchCount == 0)
		{
			s_touching = false;
			return;
		}
		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began || !s_touching)
		{
			s_touching = true;
			s_strayed = false;
			s_startPosition = touch.position;
			s_startTime = Time.realtimeSinceStartup;
			s_picked = Pick(touch.position);
			if (s_touchStart != null) s_touchStart(MakeGesture(touch));
			return;
		}
		if ((touch.position - s_startPosition).magnitude > StationaryTolerance) s_strayed = true;
		if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
		{
			if (s_touchDown != null) s_touchDown(MakeGesture(touch));
			return;
		}
		s_touching = false;
		Gesture up = MakeGesture(touch);
		if (s_touchUp != null) s_touchUp(up);
		if (!s_strayed && up.actionTime < LongTapTime && s_simpleTap != null) s_simpleTap(MakeGesture(touch));
	}

	static Gesture MakeGesture(Touch touch)
	{
		Vector2 move = touch.position - s_startPosition;
		return new Gesture {
			position = touch.position,
			startPosition = s_startPosition,
			deltaPosition = touch.deltaPosition,
			actionTime = Time.realtimeSinceStartup - s_startTime,
			swipe = SwipeOf(move),
			swipeLength = move.magnitude,
			pickObject = s_picked
		};
	}

	// The direction of the larger axis of the move; none when it did not move.
	static SwipeType SwipeOf(Vector2 move)
	{
		if (move.x == 0f && move.y == 0f) return SwipeType.None;
		if (Math.Abs(move.x) >= Math.Abs(move.y)) return move.x < 0f ? SwipeType.Left : SwipeType.Right;
		return move.y < 0f ? SwipeType.Down : SwipeType.Up;
	}

	/// <summary>The topmost (lowest z) live 2D collider's object under a screen point, picked when the touch starts.</summary>
	internal static GameObject Pick(Vector2 screenPos)
	{
		Camera cam = Camera.main;
		if (!cam) return null;
		Collider2D[] hits = Physics2D.OverlapPointAll(cam.ScreenToWorldPoint(screenPos));
		return hits.Length > 0 ? hits[0].gameObject : null;
	}
}

/// <summary>What an EasyTouch event tells about the finger.</summary>
public class Gesture
{
	public Vector2 position;
	public Vector2 startPosition;
	public Vector2 deltaPosition;
	public float actionTime;
	public EasyTouch.SwipeType swipe;
	public float swipeLength;
	public GameObject pickObject;

	/// <summary>Whether the finger is inside the rect; a GUI rect counts y from the top of the screen.</summary>
	public bool IsInRect(Rect rect, bool guiRect = false)
	{
		if (guiRect) rect = new Rect(rect.x, Screen.height - rect.y - rect.height, rect.width, rect.height);
		return rect.Contains(position);
	}
}
