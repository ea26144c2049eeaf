/*
 * Lets a sprite be dragged with the mouse. A press on its collider sets dragF, and while it stays
 * set each frame moves the object's x and y to the pointer's world position, leaving z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Adsorption : MonoBehaviour {
	public bool dragF;
	public bool okF;
	public GameObject Animal_object;
	public Animal Animal_script;
	public void Start() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		if (dragF) {
			Vector3 pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector3 position = transform.position;
			// Only x and y follow the pointer, so z keeps the depth that orders overlapping
			// pieces.
			position.x = pointer.x;
			position.y = pointer.y;
			transform.position = position;
		}
	}
	public void OnMouseDown() {
		dragF = true;
	}
	public void OnMouseUp() {
		dragF = false;
	}
	public void OnTriggerEnter2D(Collider2D hit) {
		
	}
}
