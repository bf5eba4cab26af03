using UnityEngine;
public class PopupManager : MonoBehaviour {

	
	private static PopupManager _popUpManager;
	
	public static PopupManager Instance{
		get{
			// Created lazily on first access; a destroyed Unity object is not null to ??, so a
			// stale instance would be returned.
			return _popUpManager ?? (_popUpManager = new GameObject("PopupManager").AddComponent<PopupManager>() as PopupManager);
		}
		
	}
	
	
}
