using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour {
	/// <summary>
	/// Static, so the value carries across scene loads unless reset here.
	/// </summary>
	public static float timeLeft = 100f; // to hold the time value
	Text text; 
	void Awake(){
		text = GetComponent <Text>();
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime; // subtracts the time passed since the last update
		if (timeLeft < 0) { //timer expired, try again....
			Application.LoadLevel ("Jenga Blocks Level 1");
			// Reset after the load call, since a static is not restored when the scene reloads.
			timeLeft = 100f; // resets the timer
		} 
		text.text = "Time Remaining: " + timeLeft;
	}
}
