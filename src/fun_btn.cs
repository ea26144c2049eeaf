/*
 * Starts a 2x2 puzzle on release. It hides D_UI, gives the shared Animal a new array of 4 slot
 * flags, spawns puzzle_2x2 at the origin and sets playing.
 */
using UnityEngine;

[System.Serializable]
public class fun_btn : MonoBehaviour {
	public GameObject puzzle_2x2;
	public GameObject D_UI;
	public GameObject Animal_Object;
	public Animal Animal_script;
	public void Start() {
		Animal_Object = GameObject.Find("Main Camera");
		Animal_script = Animal_Object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		
	}
	public void OnMouseUp() {
		D_UI.SetActive(false);
		Animal_script.B_arr = new bool[4];
		Instantiate(puzzle_2x2, new Vector3(0, 0, 0), transform.rotation);
		Animal_script.playing = true;
	}
}
