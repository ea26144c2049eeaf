/*
 * Hides the quit dialog OutGame_mc at start and shows it again each time Escape is pressed.
 */
using UnityEngine;

[System.Serializable]
public class Out_js : MonoBehaviour {
	public GameObject OutGame_mc;
	public void Start() {
		OutGame_mc.SetActive(false);
	}
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			OutGame_mc.SetActive(true);
		}
	}
}
