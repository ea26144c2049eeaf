/*
 * Returns to the Main scene on Escape, but only while the shared Animal shows no puzzle playing;
 * the difficulty buttons set playing and back_scene_btn clears it.
 */
using UnityEngine;

[System.Serializable]
public class out_Game : MonoBehaviour {
	public GameObject Animal_Object;
	public Animal Animal_script;
	public void Start() {
		Animal_Object = GameObject.Find("Main Camera");
		Animal_script = Animal_Object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (!Animal_script.playing) {
				Application.LoadLevel("Main");
			}
		}
	}
}
