/*
 * Starts a 3x3 puzzle on release. It hides D_UI, gives the shared Animal a new array of 9 slot
 * flags, spawns puzzle_3x3 at the origin and sets playing.
 */
using UnityEngine;

[System.Serializable]
public class easy_btn : MonoBehaviour {
	public GameObject puzzle_3x3;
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
		Animal_script.B_arr = new bool[9];
		Instantiate(puzzle_3x3, new Vector3(0, 0, 0), transform.rotation);
		Animal_script.playing = true;
	}
}
