/*
 * Scatters the puzzle pieces at random beside the board and resets the round. On start and on each
 * click it shows the board, hides win_cm and clears winF; a click also clears every slot flag and
 * the count. Next_js and back_scene_btn call Random_XY through the reset_btn object.
 */
using UnityEngine;

[System.Serializable]
public class Initialization : MonoBehaviour {
	public GameObject[] Puzzle_arr;
	public GameObject Puzzie;
	public GameObject win_cm;
	public GameObject Animal_Object;
	public Animal Animal_script;
	public void Start() {
		Animal_Object = GameObject.Find("Main Camera");
		Animal_script = Animal_Object.GetComponent(
				typeof(Animal)) as Animal;
		Random_XY();
	}
	public void Update() {
		
	}
	public void Random_XY() {
		Puzzie.SetActive(true);
		win_cm.SetActive(false);
		Animal_script.winF = false;
		for (int index = 0; index < (Puzzle_arr.Length); index += 1) {
			float random_X;
			float random_Y;
			// Random.Range with int arguments excludes the upper bound, so x offsets are 2 to 5
			// and y offsets -2 to 1, relative to the board; a board at x 0 puts a piece at x 2, 3,
			// 4 or 5.
			random_X = Random.Range(2, 6);
			random_Y = Random.Range(-2, 2);
			Vector3 position = Puzzle_arr[index].transform.position;
			position.x = random_X + Puzzie.transform.position.x;
			Puzzle_arr[index].transform.position = position;
			position = Puzzle_arr[index].transform.position;
			position.y = random_Y + Puzzie.transform.position.y;
			Puzzle_arr[index].transform.position = position;
			position = Puzzle_arr[index].transform.position;
			// Each piece sits 0.1 lower in z than the one before, so index 3 is at -0.3, giving a
			// fixed stacking order.
			position.z = index * -0.1f;
			Puzzle_arr[index].transform.position = position;
		}
	}
	public void OnMouseDown() {
		Random_XY();
		// Clearing B_arr and ok_Num lets Animal.Confirm count again from zero.
		for (int index = 0; index < (Animal_script.B_arr.Length); index += 1) {
			Animal_script.B_arr[index] = false;
		}
		Animal_script.ok_Num = 0;
	}
}
