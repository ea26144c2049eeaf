/*
 * Keeps only the button in btn_arr at the shared Animal's nowNum active, checking at start and
 * every frame. If nowNum is outside the array, all of them are hidden.
 */
using UnityEngine;

[System.Serializable]
public class show_Animal_btn : MonoBehaviour {
	public GameObject[] btn_arr;
	public GameObject Animal_object;
	public Animal Animal_script;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
		Initialization();
	}
	public void Initialization() {
		for (int index = 0; index < (btn_arr.Length); index += 1) {
			if (index == Animal_script.nowNum) {
				btn_arr[index].SetActive(true);
			} else {
				btn_arr[index].SetActive(false);
			}
		}
	}
	public void Update() {
		Initialization();
	}
}
