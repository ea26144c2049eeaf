/*
 * Moves on to the next animal when clicked. It hides the current picture, steps nowNum and
 * nowAnimal through Animal_arr, wrapping to 0 after the last, and shows the new picture. It then
 * scatters the pieces again and clears the slot flags.
 */
using UnityEngine;

[System.Serializable]
public class Next_js : MonoBehaviour {
	public GameObject Animal_Object;
	public Animal Animal_script;
	public GameObject reset_Object;
	public Initialization reset_script;
	public GameObject pic_object;
	public show_Animal_pic pic_script;
	public int NextNum;
	public void Start() {
		Animal_Object = GameObject.Find("Main Camera");
		Animal_script = Animal_Object.GetComponent(
				typeof(Animal)) as Animal;
		reset_Object = GameObject.Find("reset_btn");
		reset_script = reset_Object.GetComponent(
				typeof(Initialization)) as Initialization;
		pic_object = GameObject.Find("Animal_pic");
		pic_script = pic_object.GetComponent(
				typeof(show_Animal_pic)) as show_Animal_pic;
	}
	public void Update() {
		
	}
	public void OnMouseUp() {
		pic_script.Pic_arr[Animal_script.nowNum].SetActive(false);
		// With 3 animals, 0 goes to 1, 1 to 2, and 2 wraps to 0; Pic_arr must be at least as long
		// as Animal_arr.
		if (Animal_script.nowNum < (Animal_script.Animal_arr.Length) - 1) {
			Animal_script.nowNum++;
			NextNum = Animal_script.nowNum;
			pic_script.Pic_arr[NextNum].SetActive(true);
			// Setting nowAnimal as well is needed because Animal.Initialization derives nowNum
			// from the name each frame and would otherwise put the old index back.
			Animal_script.nowAnimal = Animal_script.Animal_arr[NextNum];
		} else {
			Animal_script.nowNum = 0;
			NextNum = Animal_script.nowNum;
			pic_script.Pic_arr[NextNum].SetActive(true);
			Animal_script.nowAnimal = Animal_script.Animal_arr[NextNum];
		}
		reset_script.Random_XY();
		for (int index = 0; index < (Animal_script.B_arr.Length); index += 1) {
			Animal_script.B_arr[index] = false;
		}
		Animal_script.ok_Num = 0;
	}
}
