/*
 * Opens a fixed web page in the system browser when clicked.
 */
using UnityEngine;

[System.Serializable]
public class fb_URL : MonoBehaviour {
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		Application.OpenURL("http://www.facebook.com/quatevia");
	}
}
