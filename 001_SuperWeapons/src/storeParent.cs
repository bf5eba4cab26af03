/*
 * Holds a GameObject set by setParent and returned by getParent, logging it on each call; the
 * value is null until set.
 */
using UnityEngine;
using KGFUtils.Settings;
using UnityEngine.UI;

public class storeParent : MonoBehaviour {


	private GameObject m_parent;

	void Awake() {
		
		m_parent = null;

	}

	public void setParent(GameObject _p) {

		m_parent = _p;

		Debug.Log (m_parent);

	}

	public GameObject getParent() {

		Debug.Log ("get:" + m_parent);

		return m_parent;

	}

}
