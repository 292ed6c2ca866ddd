using System;
using UnityEngine;

// The start: builds the scenes that the project doesn't hold and runs their frames, as the engine would
public static class Program {
	//a fixed step that adds up exactly
	const float step = 1f / 64;

	//arguments: level button, seconds, camera name, then Name=value inputs
	public static void Main (string[] args) {
		//the title scene
		Application.LoadLevel(0);
		new GameObject("Title").AddComponent<TitleGUI>();
		//click the level's button
		Input.click = new Vector3(Screen.width / 2f, 100 * int.Parse(args[0]) + 25, 0);
		Engine.Frame(0);
		if (Application.loadedLevel == 0)
			return;
		Level();
		for (int i = 3; i < args.Length; i++) {
			string[] pair = args[i].Split('=');
			Input.values[pair[0]] = float.Parse(pair[1]);
		}
		Run(float.Parse(args[1]));
		foreach (Transform t in GameObject.FindObjectsOfType<Transform>())
			Console.WriteLine(t.name + " " + t.position);
		Animation anim = GameObject.Find("Player").GetComponent<Animation>();
		Console.WriteLine("run " + anim["run"].weight + ", jump_pose " + anim["jump_pose"].weight);
		//the player reached the node
		PlatformNode node = GameObject.Find("Node").GetComponent<PlatformNode>();
		if (node.SetActive(args[2]))
			node.successes[node.activeCam]++;
		node.SetNodeScores();
		node.SortArrays();
		for (int i = 0; i < node.cameras.Length; i++)
			Console.WriteLine(node.cameras[i].name + " " + node.scores[i]);
	}

	//the level scene: every level button gets this one
	public static void Level () {
		GameObject player = new GameObject("Player");
		player.AddComponent<Animation>();
		player.AddComponent<CustomThirdPersonAnimator>().playerController = player.AddComponent<CustomThirdPersonController>();
		PlatSpawner spawner = new GameObject("Spawner").AddComponent<PlatSpawner>();
		spawner.platform = new GameObject("Platform");
		spawner.platStart = Point("PlatStart", 0, 0, 10);
		spawner.platEnd = Point("PlatEnd", 0, 0, 14);
		spawner.platSpeed = 2;
		spawner.spawnRate = 3;
		new GameObject("Rotator").AddComponent<PlatformRotator>().rotSpeed = 90;
		SynchronziedPlatforms sync = new GameObject("Synchronized").AddComponent<SynchronziedPlatforms>();
		sync.totalTime = 6;
		sync.platforms = new MovingPlatform[3];
		PlatformNode node = new GameObject("Node").AddComponent<PlatformNode>();
		node.cameras = new CustomCamera[3];
		for (int i = 0; i < 3; i++) {
			sync.platforms[i] = new GameObject("Moving" + i).AddComponent<MovingPlatform>();
			sync.platforms[i].startPoint = Point("Start" + i, 0, 5, 2 * i);
			sync.platforms[i].endPoint = Point("End" + i, 4, 5, 2 * i);
			node.cameras[i] = new GameObject("Camera" + i).AddComponent<CustomCamera>();
		}
		//loading: Awake and Start, no time passes
		Engine.Frame(0);
	}

	static Transform Point (string name, float x, float y, float z) {
		Transform t = new GameObject(name).transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	public static void Run (float seconds) {
		for (int i = 0; i < seconds / step; i++)
			Engine.Frame(step);
	}
}
