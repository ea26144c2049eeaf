/*
 * Runs on each board slot and snaps the matching piece into it. Q_arr lists slots and P_arr pieces
 * at the same indices, and the slot's own name gives its index j. When a piece rests on the slot
 * with the mouse released, the matching piece is moved onto it and sets B_arr[j]. Any other piece
 * is thrown back to a random spot. Leaving clears the flag that Animal.Confirm counts.
 */
using UnityEngine;

[System.Serializable]
public class hit_test : MonoBehaviour {
	public GameObject[] P_arr;
	public GameObject[] Q_arr;
	public bool okF;
	public int j;
	public GameObject Particle_mc;
	public GameObject Animal_object;
	public Animal Animal_script;
	public bool dragF;
	public GameObject snap_Obj;
	public AudioSource snap_Sound;
	public void Start() {
		snap_Obj = GameObject.Find("snap_Sound");
		snap_Sound = snap_Obj.GetComponent(
				typeof(AudioSource)) as AudioSource;
		Animal_object = GameObject.Find("Main Camera");
		Animal_script = Animal_object.GetComponent(
				typeof(Animal)) as Animal;
	}
	public void Update() {
		// dragF follows the left mouse button for the whole game, so no slot snaps anything until
		// the button is released.
		if (!Input.GetMouseButton(0)) {
			dragF = false;
		}
		if (Input.GetMouseButton(0)) {
			dragF = true;
		}
	}
	public void OnTriggerStay2D(Collider2D hit) {
		// If the slot's name is not in Q_arr, j keeps its previous value.
		for (int index = 0; index < (Q_arr.Length); index += 1) {
			if (Q_arr[index].name == name) {
				j = index;
			}
		}
		if (hit.gameObject.name == P_arr[j].name) {
			// Checking the flag first stops a placed piece from replaying the sound and effect on
			// every stay event.
			if ((!(Animal_script.B_arr[j])) && (!(dragF))) {
				hit.gameObject.transform.position = transform.position;
				Animal_script.B_arr[j] = true;
				snap_Sound.Play();
				// The effect is placed at the slot's x and y, 5 units lower in z.
				Instantiate(Particle_mc,
						new Vector3(transform.position.x,
								transform.position.y,
								transform.position.z -
									5),
						transform.rotation);
			}
		} else {
			if (!(dragF)) {
				float random_X;
				float random_Y;
				// These offsets, 2 to 5 in x and -2 to 1 in y, are world positions, not relative
				// to the board as in Initialization.Random_XY.
				random_X = Random.Range(2, 6);
				random_Y = Random.Range(-2, 2);
				Vector3 position = hit.gameObject.transform.position;
				position.x = random_X;
				hit.gameObject.transform.position = position;
				position = hit.gameObject.transform.position;
				position.y = random_Y;
				hit.gameObject.transform.position = position;
			}
		}
	}
	public void OnTriggerExit2D(Collider2D hit) {
		// A flag is cleared only when this slot's own piece leaves, so a wrong piece leaving
		// changes nothing.
		for (int index = 0; index < (P_arr.Length); index += 1) {
			if ((name == Q_arr[index].name) && (hit.gameObject.name == P_arr[index].name)) {
				Animal_script.B_arr[index] = false;
			}
		}
	}
}
