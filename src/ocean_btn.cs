/*
 * Loads the Ocean scene one second after release, through an Invoke of gotoScene by name.
 */
using UnityEngine;

[System.Serializable]
public class ocean_btn : MonoBehaviour {
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseUp() {
		Invoke("gotoScene", 1);
	}
	public void gotoScene() {
		Application.LoadLevel("Ocean");
	}
}
