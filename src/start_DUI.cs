/*
 * Deactivates its own object on start, so it stays hidden until something activates it.
 */
using UnityEngine;

[System.Serializable]
public class start_DUI : MonoBehaviour {
	public void Start() {
		gameObject.SetActive(false);
	}
	public void Update() {
		
	}
}
