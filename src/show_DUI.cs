/*
 * When clicked, sets the current animal to this object's own name and shows D_UI; Animal turns
 * that name into nowNum on its next Update. The lookup runs in Awake so it is ready before any
 * click.
 */
using UnityEngine;

[System.Serializable]
public class show_DUI : MonoBehaviour {
	public GameObject D_UI;
	public GameObject Animal_object;
	public Animal Animal_script;
	public void Awake() {
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Start() {
		
	}
	public void Update() {
		
	}
	public void OnMouseDown() {
		Animal_script.nowAnimal = name;
		D_UI.SetActive(true);
	}
}
