using UnityEngine;

public class Boundary : MonoBehaviour {
	public int enemyAmount;

	// Use this for initialization
	void Start () {
		// Counted once at start, so enemies spawned later are never included; the level advances
		// when this reaches zero.
		enemyAmount = GameObject.FindGameObjectsWithTag("Enemy").Length;
	}
	void OnTriggerExit(Collider other) {
		// if the block leaves the boundary, destroy
		if (other.tag == "Enemy") {
			// Decrement per exit; each enemy is destroyed on exit so it counts once.
			enemyAmount--;
			Destroy(other.gameObject);
		}
		if (other.tag == "Good") {
			Destroy(other.gameObject);
			Application.LoadLevel (Application.loadedLevel); // reloads the same level when you lose
		}
		if (other.tag == "Bullet") {
			Destroy(other.gameObject);
		}
	}
	void Update () {
		// Checked every frame, so the next scene loads as soon as the last enemy leaves.
		if (enemyAmount <= 0) {
			int sceneIndex = Application.loadedLevel;
			Application.LoadLevel(sceneIndex + 1); // goes to the next scene.
		}
	}
}
