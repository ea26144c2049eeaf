/*
 * Plays the voice clip of the current animal when clicked. Update copies nowNum from the shared
 * Animal each frame, so Voice needs a clip at every animal index.
 */
using UnityEngine;

[System.Serializable]
public class Voice_js : MonoBehaviour {
	public AudioClip[] Voice;
	public GameObject Animal_object;
	public Animal Animal_script;
	public int nowNum;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		nowNum = Animal_script.nowNum;
	}
	public void OnMouseDown() {
		AudioSource.PlayClipAtPoint(Voice[nowNum], new Vector3(0, 0, 0));
	}
}
