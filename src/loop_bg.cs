/*
 * Scrolls a background tile along x at speed units per second. Once it passes x -19, the tile
 * moves to 19 units right of target, so the tiles keep cycling.
 */
using UnityEngine;

[System.Serializable]
public class loop_bg : MonoBehaviour {
	public float speed;
	public GameObject target;
	public void Update() {
		transform.Translate(speed * Time.deltaTime, 0, 0);
		if ((transform.position.x) < (-19)) {
			Vector3 position = transform.position;
			position.x = target.transform.position.x + 19;
			transform.position = position;
		}
	}
}
