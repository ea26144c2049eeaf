/*
 * Slides a pause panel in and out. Escape, or a click while Direction is true, sets Direction
 * false and shows Pause_bg, and each frame then eases Pause_mc's x toward Enter_X. A click while
 * Direction is false sends it back toward Out_X. Both targets scale with screen width over height.
 */
using UnityEngine;

[System.Serializable]
public class pause_Move : MonoBehaviour {
	public GameObject Pause_mc;
	public bool Direction;
	public GameObject btn_Obj;
	public GameObject Pause_bg;
	public AudioSource btn_Sound;
	public float ScreenW;
	public float ScreenH;
	public float S_szie;
	public float size;
	public float Out_X;
	public float Enter_X;
	public pause_Move() {
		Direction = true;
	}
	public void Start() {
		ScreenW = Screen.width;
		ScreenH = Screen.height;
		// size is 0.6 times width over height; at 1920 by 1080 that is about 1.067, so Out_X is
		// about 10.88 and Enter_X is 6.4.
		S_szie = ScreenH / ScreenW;
		size = 0.6f / S_szie;
		Out_X = 10.2f * size;
		Enter_X = 6 * size;
		print("ScreenW:" + ScreenW);
		print("ScreenH:" + ScreenH);
		print("size:" + size);
		Pause_bg.SetActive(false);
		btn_Obj = GameObject.Find("btn_Sound");
		btn_Sound = btn_Obj.GetComponent(
				typeof(AudioSource)) as AudioSource;
	}
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Direction = false;
			Pause_bg.SetActive(true);
		}
		float panel_X = Pause_mc.transform.position.x;
		if (!(Direction)) {
			// The panel moves only while it is right of Enter_X and more than 0.01 away, which
			// ends the easing near the target.
			if ((Pause_mc.transform.position.x > Enter_X) &&
									((Mathf.Abs(Enter_X - panel_X)) > 0.01f)) {
				// Each step covers a tenth of the remaining gap, so going from x 10 toward 6 the
				// next x is 9.6.
				float new_X = (Pause_mc.transform.position.x + ((Enter_X - panel_X) / 10));
				Vector3 position = Pause_mc.transform.position;
				position.x = new_X;
				Pause_mc.transform.position = position;
			}
		}
		if (Direction) {
			if ((Pause_mc.transform.position.x < Out_X) &&
									((Mathf.Abs(Out_X - panel_X)) > 0.01f)) {
				float new_X = (Pause_mc.transform.position.x + ((Out_X - panel_X) / 10));
				Vector3 position = Pause_mc.transform.position;
				position.x = new_X;
				Pause_mc.transform.position = position;
			}
		}
	}
	public void OnMouseDown() {
		btn_Sound.Play();
		// Direction and the backdrop toggle together, so Pause_bg shows only while the panel is
		// heading in or shown.
		if (!(Direction)) {
			Direction = true;
			Pause_bg.SetActive(false);
		} else {
			Direction = false;
			Pause_bg.SetActive(true);
		}
	}
}
