using UnityEngine;

public class PlatformRotator : MonoBehaviour {
	//rotation speed to rotated platform
	public float rotSpeed;
	// Use this for initialization
	void Start () {
			

	}
	// Update is called once per frame
	void Update () {
			// rotSpeed is in degrees per second, so scaling by deltaTime keeps the spin
			// independent of frame rate.
			transform.Rotate(transform.up, rotSpeed * Time.deltaTime);
	}
}
