/*
 * Lists four game states: paused, running, over, and a catch-all other.
 */
using UnityEngine;

public enum GameStates{paused,running,over,other};
