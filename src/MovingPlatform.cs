using UnityEngine;

// Goes back and forth between two points
public class MovingPlatform : MonoBehaviour {
	public Transform startPoint;
	public Transform endPoint;
	//units per second
	public float velocity;
	//time one leg takes
	private float flipTime;
	private float legStart;
	private Transform target;

	void Start () {
		transform.position = startPoint.position;
		target = endPoint;
		legStart = Time.time;
		CalculateFlipTime();
	}

	public void CalculateFlipTime () {
		flipTime = Vector3.Distance(startPoint.position, endPoint.position) / velocity;
	}

	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, target.position, velocity * Time.deltaTime);
		//turn back once the leg's time has passed
		if (Time.time - legStart >= flipTime) {
			target = target == endPoint ? startPoint : endPoint;
			legStart += flipTime;
		}
	}
}
