/*
 * Handles the leave-scene dialog buttons by object name: Yes_btn loads the Main scene, No_btn
 * hides OutGame_mc.
 */
using UnityEngine;

[System.Serializable]
public class Out_Scene_btn : MonoBehaviour {
	public GameObject OutGame_mc;
	public void Start() {
	}
	public void Update() {
	}
	public void OnMouseDown() {
		if (name == "Yes_btn") {
			Application.LoadLevel("Main");
		}
		if (name == "No_btn") {
			OutGame_mc.SetActive(false);
		}
	}
}
