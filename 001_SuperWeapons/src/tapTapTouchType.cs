using UnityEngine;

/// <summary>
/// What a target of the tap minigame asks for. Built from an int, so the order fixes the values:
/// NONE is 0 (a reset target), DONT_TAP the last.
/// </summary>
public enum tapTapTouchType{NONE,TAP,DOUBLE_TAP,DONT_TAP};
