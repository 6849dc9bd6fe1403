using UnityEngine;

public class Gun : MonoBehaviour {
	public GameObject BulletPrefab;
	public int speed = 2000; // speed of bullet
	// Update is called once per frame
	void LateUpdate () {
		//for moving rotation via mouse
		float horizontalMove = Input.GetAxis("Mouse X") * 2;
		// Negated so moving the mouse up tilts the barrel up; horizontal input is doubled for
		// faster sweeping.
		float verticalMove = -Input.GetAxis("Mouse Y");
		//add move to vectors
		float xRot = transform.eulerAngles.x + verticalMove;
		// rotate
		transform.rotation = Quaternion.Euler(xRot, transform.eulerAngles.y, transform.eulerAngles.z);
		// Orbits the gun around a fixed point at height 3 instead of spinning in place.
		transform.RotateAround(new Vector3(0, 3, 0), Vector3.up, horizontalMove);
	}
	void Update(){ // we use this for the bullet
		if (Input.GetButtonDown("Fire1")) { // if the left mouse button is pressed
		GameObject bullet = Instantiate(BulletPrefab, transform.position, transform.rotation) as GameObject; //bullet is now a game object
		// Force is along the bullet's own forward axis, matching the gun's aim.
		bullet.rigidbody.AddRelativeForce (new Vector3 (0, 0, speed)); // bullet is projected on a certain force
		}
	}
}
