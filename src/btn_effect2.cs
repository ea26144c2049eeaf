/*
 * Gives buttons press feedback. It plays the AudioSource on the object named btn_Sound and scales
 * the button to 85 percent while the mouse is held, then back to full size on release.
 */
using UnityEngine;

[System.Serializable]
public class btn_effect2 : MonoBehaviour {
	public GameObject btn_Obj;
	public AudioSource btn_Sound;
	public void Start() {
		btn_Obj = GameObject.Find("btn_Sound");
		btn_Sound = btn_Obj.GetComponent(
				typeof(AudioSource)) as AudioSource;
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		// GetComponent returns null when btn_Sound has no AudioSource, and the press then stays
		// silent.
		if (btn_Sound != null) {
			btn_Sound.Play();
		}
		transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
	}
	public void OnMouseUp() {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
