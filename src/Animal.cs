/*
 * Holds the puzzle state on the Main Camera that other scripts read and write: the current animal
 * name and index, and one flag per slot in B_arr. Each frame it maps nowAnimal to its index, then
 * counts the set flags to decide winF.
 */
using UnityEngine;

[System.Serializable]
public class Animal : MonoBehaviour {
	public string nowAnimal;
	public int nowNum;
	public string[] Animal_arr;
	public Texture2D[] textures;
	public bool[] B_arr;
	public bool playing;
	public int ok_Num;
	public bool winF;
	public void Start() {
		nowNum = 0;
		winF = false;
		playing = false;
	}
	public void Initialization() {
		for (int index = 0; index < (Animal_arr.Length); index += 1) {
			// If the name is absent, nowNum keeps its last value; with duplicate names the last
			// match wins.
			if (nowAnimal == Animal_arr[index]) {
				nowNum = index;
			}
		}
	}
	public void Update() {
		Initialization();
		if (!winF) {
			Confirm();
		}
	}
	public void Confirm() {
		// The count is redone only while it is below the slot count, so with 4 slots and ok_Num at
		// 4 winF stays true until another script resets ok_Num.
		if (ok_Num < B_arr.Length) {
			ok_Num = 0;
			for (int index = 0; index < (B_arr.Length); index += 1) {
				if (B_arr[index]) {
					ok_Num++;
				}
			}
		}
		if (ok_Num == B_arr.Length) {
			winF = true;
		} else {
			winF = false;
		}
	}
}
