//<summary>
// Class: KGFCustomInspectorGUI
// Description: This interface is used to change the way the Unity inspector views
// the fields in a custom script. By using the one attribute 'KGFCustomInspectorGUI'
// in this library it is possible to let Unity use the 'DrawInspectorGUI' 
// function instead of the default one.
//</summary>
public interface KGFICustomInspectorGUI {

  /// <summary>
  /// theIsPrefab tells the implementer whether the object being drawn is a prefab asset rather than
  /// a scene instance.
  /// </summary>
  void                      DrawInspectorGUI( object theObject, bool theIsPrefab );
}
