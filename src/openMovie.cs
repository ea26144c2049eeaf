/*
 * Fades out a logo. Once waitTime seconds have passed since Start, each frame lowers the alpha of
 * the first child Renderer's material by 5 on a 0 to 255 scale, and the object is destroyed when
 * alpha reaches 0.
 */
using UnityEngine;

[System.Serializable]
public class openMovie : MonoBehaviour {
	public float startTime;
	private float alpha;
	public float waitTime;
	public openMovie() {
		alpha = 255.0f;
		waitTime = 1;
	}
	public void Start() {
		startTime = Time.time;
	}
	public void Update() {
		if (!(Time.time - startTime <= waitTime)) {
			Renderer logo_Renderer = gameObject.GetComponentInChildren(typeof(Renderer)) as Renderer;
			// From 255 in steps of 5, alpha reaches 0 after 51 frames, so the fade length depends
			// on frame rate.
			alpha -= 5.0f;
			Color color = logo_Renderer.material.color;
			color.a = alpha / 255.0f;
			logo_Renderer.material.color = color;
			if (!(logo_Renderer.material.color.a > 0)) {
				Destroy(gameObject);
			}
		}
	}
}
