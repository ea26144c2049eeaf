/*
 * Removes its own GameObject time seconds after Start runs.
 */
using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour {
	public float time;
	public void Start() {
		Destroy(gameObject, time);
	}
	public void Update() {
		
	}
}
