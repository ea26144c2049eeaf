/*
 * Opens a fixed app store page in the system browser when clicked.
 */
using UnityEngine;

[System.Serializable]
public class rate_URL : MonoBehaviour {
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		Application.OpenURL(
					"http://play.google.com/store/apps/details?id=com.quatevia.Animal_Puzzle");
	}
}
