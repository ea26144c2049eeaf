/*
 * Leaves a running puzzle when clicked. It scatters the pieces through the reset_btn component,
 * destroys the puzzle instance Game_mc, and resets the shared win flag, count and playing state.
 */
using UnityEngine;

[System.Serializable]
public class back_scene_btn : MonoBehaviour {
	public GameObject Game_mc;
	public GameObject[] Puzzle_arr;
	public GameObject Puzzie;
	public GameObject win_cm;
	public GameObject Animal_object;
	public Animal Animal_script;
	public GameObject rest_object;
	public Initialization rest_script;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
		rest_object = GameObject.Find("reset_btn");
		rest_script = rest_object.GetComponent(
				typeof(Initialization)) as Initialization;
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		rest_script.Random_XY();
		Destroy(Game_mc);
		Animal_script.winF = false;
		Animal_script.ok_Num = 0;
		// This new 4-slot array is replaced again by whichever difficulty button starts the next
		// puzzle.
		Animal_script.B_arr = new bool[4];
		// Clearing playing lets out_Game return to Main on Escape again.
		Animal_script.playing = false;
	}
}
