/*
 * Game state machine specialised to GameStates, adding no members.
 */
using UnityEngine;

public class GameFSM : FiniteStateMachine<GameStates>
{
		
	
}
