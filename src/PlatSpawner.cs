/*
 * Spawns a platform copy at platStart every spawnRate seconds and slides each tracked copy toward
 * platEnd at platSpeed. When one is within this frame's step of the end, it is dropped from the
 * list and made to fall, shaking, without respawning.
 */
using UnityEngine;
using System.Collections;

public class PlatSpawner : MonoBehaviour {
	public GameObject platform;
	public Transform platStart;
	public Transform platEnd;
	public float platSpeed;
	public float spawnRate;
	private float lastSpawnTime;
	private ArrayList platforms;
	// Use this for initialization
	void Start () {
		lastSpawnTime = Time.time;
		platforms = new ArrayList();

	}
	
	// Update is called once per frame
	void Update () {
		//spawn platform
		if (Time.time - lastSpawnTime > spawnRate) {
			GameObject obj = Instantiate(platform, platStart.position, platStart.rotation) as GameObject;
			obj.transform.parent = transform.parent;
			platforms.Add(obj);
			lastSpawnTime = Time.time;
		}
		for (int i = 0; i < platforms.Count; i++) {
			GameObject g = (GameObject)platforms[i];
			//move platform until it reaches the end
			g.transform.position += (platEnd.position - platStart.position).normalized * platSpeed * Time.deltaTime;
			if (Vector3.Distance(g.transform.position, platEnd.position) < platSpeed * Time.deltaTime) {
				//make plat start falling
				platforms.Remove(g);
				// Removing the platform shifts later items down one index, so i steps back to
				// avoid skipping the next platform.
				i--;
				g.AddComponent("FallingPlatform");
				FallingPlatform f = (FallingPlatform)g.GetComponent("FallingPlatform");
				f.doRespawn = false;
				f.startShaking();
			}
		}
	}
}
