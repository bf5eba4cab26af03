using UnityEngine;


//<summary>
// Class: KGFControl
// Description: This interface describes the main properties and methods of
// KGF's user interface elements. Not derived classes, though.
//</summary>
public interface KGFIControl {
  // This function can be used to render this control.
  void                      Render();

  // This returns the name by which this control can be identified.
  string                    GetName();
  
  // This function returns if this control is visible.
  bool                      IsVisible();
}
