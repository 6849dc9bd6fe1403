// Plays the scripts in src/ in the engine's place, a frame for each line read.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	static GameObject gun, timer;

	/// <summary>
	/// The bullet is created before the scene is cleared, so it lives on only as the Gun's prefab
	/// and receives no messages.
	/// </summary>
	static void Load() {
		Application.isLoadingLevel = false;
		var bullet = new GameObject("Bullet", new Rigidbody());
		GameObject.scene.Clear();
		gun = new GameObject("Gun", new Gun { BulletPrefab = bullet });
		gun.transform.position = new(0, 3, -10);
		timer = new GameObject("Timer", new Text(), new Timer());
		new GameObject("Boundary", new Boundary());
		foreach (var tag in new[] { "Enemy", "Enemy", "Good" }) new GameObject(tag);
		// Every object gets Awake before any object gets Start.
		GameObject.SendToAll("Awake");
		GameObject.SendToAll("Start");
	}

	static void Main() {
		Application.levels = new[] { "Jenga Blocks Level 1" };
		Load();
		while (Console.ReadLine() is string line) {
			// Words 0 to 2 fill the Input axes in order, word 3 is the frame time, and an optional
			// word 4 is the tag of an object leaving a trigger, as in "0.5 0 1 0.02 Enemy".
			var words = Input.frame = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Time.deltaTime = float.Parse(words[3]);
			var left = GameObject.scene.Find(o => words.Length > 4 && o.tag == words[4]);
			if (left != null) GameObject.SendToAll("OnTriggerExit", new Collider { gameObject = left });
			GameObject.SendToAll("Update");
			GameObject.SendToAll("LateUpdate");
			Console.WriteLine($"level {Application.loadedLevel}: gun at {gun.transform.position} turned {gun.transform.eulerAngles}, {string.Join(" ", GameObject.scene.ConvertAll(o => o.tag))}, {timer.GetComponent<Text>().text}");
			// A level load asked for during this frame rebuilds the scene only after the frame's
			// line has been printed.
			if (Application.isLoadingLevel) Load();
		}
	}
}
