/*
 * Each frame sets this object's material texture to the shared Animal's textures entry at nowNum,
 * so the shown image follows the current animal.
 */
using UnityEngine;

[System.Serializable]
public class show_Animal_Texture : MonoBehaviour {
	public GameObject Animal_object;
	public Animal Animal_script;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		Initialization();
	}
	public void Initialization() {
		// textures needs an entry for every animal index.
		renderer.material.mainTexture =
				Animal_script.textures[Animal_script.nowNum];
	}
}
