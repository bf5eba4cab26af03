using UnityEngine;
public class PopupManager : MonoBehaviour {

	
	private static PopupManager _popUpManager;
	
	public static PopupManager Instance{
		get{
			// Created lazily on first access; a destroyed Unity object is not null to ??, so
			// Unity's == null check is used instead.
			return _popUpManager != null ? _popUpManager : (_popUpManager = new GameObject("PopupManager").AddComponent<PopupManager>());
		}
		
	}
	
	
}
