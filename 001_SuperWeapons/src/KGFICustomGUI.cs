using UnityEngine;


/// <summary>
/// Implemented by classes supplying their own GUI panel; GetName is shown to users while
/// GetHeaderName identifies the panel internally.
/// </summary>
public interface KGFICustomGUI {
  // This should return the name of the class to the GUI, and be written in
  // a syntax that the user could understand. (For example, return "Player's
  // statistics" instead of "PlayerStatistics").
  string                    GetName();

  // This is used internally to identify the custom GUI, but could in essence
  // return the same as 'GetName'.
  string                    GetHeaderName();

  // The texture that should be used for this custom GUI.
  Texture2D                 GetIcon();

  // This function will be called to render this custom GUI.
  void                      Render();
}
