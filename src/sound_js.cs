/*
 * Plays the current animal's extra sound on click. Each frame it copies nowNum from the shared
 * Animal and shows sound_mc only while sound has a clip at that index.
 */
using UnityEngine;

[System.Serializable]
public class sound_js : MonoBehaviour {
	public AudioClip[] sound;
	public GameObject Animal_object;
	public Animal Animal_script;
	public int nowNum;
	public GameObject sound_mc;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
		sound_mc.SetActive(false);
	}
	public void Update() {
		nowNum = Animal_script.nowNum;
		if (sound[nowNum] == null) {
			sound_mc.SetActive(false);
		}
		if (sound[nowNum] != null) {
			sound_mc.SetActive(true);
		}
	}
	public void OnMouseDown() {
		AudioSource.PlayClipAtPoint(sound[nowNum], new Vector3(0, 0, 0));
	}
}
