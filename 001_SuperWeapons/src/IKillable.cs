/*
 * Contract for losing health in response to a NotificationCenter notification passed in.
 */
using UnityEngine; 


public interface IKillable {
	void LoseHealth (NotificationCenter.Notification _notification);

}
