/*
 * Loads the Main scene when the object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class back_Main : MonoBehaviour {
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		Application.LoadLevel("Main");
	}
}
