using UnityEngine;

// Shakes a platform, drops it, then puts it back or removes it
public class FallingPlatform : MonoBehaviour {
	//platforms placed in a level come back, spawned ones don't
	public bool doRespawn = true;
	public float shakeTime = 1.0f;
	public float shakeSize = 0.1f;
	public float fallTime = 2.0f;
	public float fallSpeed = 5.0f;
	private Vector3 startPos;
	private float shakeStart = -1;

	public void startShaking () {
		startPos = transform.position;
		shakeStart = Time.time;
	}

	void Update () {
		if (shakeStart < 0)
			return;
		float t = Time.time - shakeStart;
		if (t < shakeTime) {
			//shake in place
			shakeSize = -shakeSize;
			transform.position = startPos + new Vector3(shakeSize, 0, 0);
		} else if (t < shakeTime + fallTime) {
			//fall straight down
			transform.position = startPos + new Vector3(0, -fallSpeed * (t - shakeTime), 0);
		} else if (doRespawn) {
			transform.position = startPos;
			shakeStart = -1;
		} else {
			Destroy(gameObject);
		}
	}
}
