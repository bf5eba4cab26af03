using UnityEngine;

//<summary>
// Class: icustomeventreceiver
// Description: This class is used for custom events written specifically for the game.
//</summary>
public interface ICustomEventReceiver {
  // This function will be called when a custom event is transmitted that
  // this receiver subscribes to. The specified string is a one-identifier that
  // identifies the event.
  void                      ReceiveEvent( string customEventName );

  // This function can be used to check whether this instance of the receiver
  // has any functions that are unused. The EventAgency will crash when it
  // notices such a receiver during a transmission.
  void                      CheckForIllegalCustomEvents();
  
  // This function will make sure that the event-receiver is registered (and
  // has its events ready to receive events).
  void                      RegisterReceiver();
  
  // This function will make sure that the event-receiver is unregistered, and
  // will never receive transmitted custom events.
  void                      UnregisterReceiver();

  // Returns 'true' if this receiver subscribes to the specified custom event.
  bool                      SubscribesToEvent( string customEventName );
}
