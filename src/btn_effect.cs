/*
 * Gives a clicked button feedback. It plays btn_auido, spawns the hit effect at the button's x and
 * y while sF is set, shrinks the button to 85 percent, and restores full size 0.1 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class btn_effect : MonoBehaviour {
	public GameObject hit;
	public AudioSource btn_auido;
	public bool sF;
	public btn_effect() {
		sF = true;
	}
	public void Start() {
		transform.localScale = new Vector3(1, 1, 1);
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		btn_auido.Play();
		if (sF) {
			Instantiate(hit,
									new Vector3(transform.position.x,
											transform.position.y,
											0), transform.rotation);
		}
		transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
		// Invoke finds the method by this string, so it must match btn_effec exactly.
		Invoke("btn_effec", 0.1f);
	}
	public void btn_effec() {
		transform.localScale = new Vector3(1, 1, 1);
	}
}
