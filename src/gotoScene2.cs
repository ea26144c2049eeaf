/*
 * Loads the Main scene as soon as this object is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class gotoScene2 : MonoBehaviour {
	public void OnDestroy() {
		Application.LoadLevel("Main");
	}
}
