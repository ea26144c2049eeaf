/*
 * Hides the D_UI panel when this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class hide_DUI : MonoBehaviour {
	public GameObject D_UI;
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		D_UI.SetActive(false);
	}
}
