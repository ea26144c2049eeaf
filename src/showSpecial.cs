/*
 * Shows the UI panel only until it is first dismissed. A click stores InitialF as 1 in PlayerPrefs
 * and hides the panel, and later starts hide it at once.
 */
using UnityEngine;

[System.Serializable]
public class showSpecial : MonoBehaviour {
	public GameObject UI;
	public void Awake() {
		
	}
	public void Start() {
		if ((PlayerPrefs.GetInt("InitialF")) == 1) {
			UI.SetActive(false);
		}
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		PlayerPrefs.SetInt("InitialF", 1);
		UI.SetActive(false);
	}
}
