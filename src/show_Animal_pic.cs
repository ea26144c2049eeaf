/*
 * Keeps only the picture in Pic_arr at the shared Animal's nowNum active, checking at start and
 * every frame, so it also applies the changes Next_js makes. If nowNum is outside the array, all
 * of them are hidden.
 */
using UnityEngine;

[System.Serializable]
public class show_Animal_pic : MonoBehaviour {
	public GameObject[] Pic_arr;
	public GameObject Animal_object;
	public Animal Animal_script;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
		Initialization();
	}
	public void Initialization() {
		for (int index = 0; index < (Pic_arr.Length); index += 1) {
			if (index == Animal_script.nowNum) {
				Pic_arr[index].SetActive(true);
			} else {
				Pic_arr[index].SetActive(false);
			}
		}
	}
	public void Update() {
		Initialization();
	}
}
