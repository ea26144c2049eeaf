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
