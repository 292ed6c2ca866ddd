using UnityEngine;

public class SynchronziedPlatforms : MonoBehaviour {

	public MovingPlatform[] platforms;
	//time it takes to complete a routine
	public float totalTime;
	// Use this for initialization
	void Start () {
		//loop throug the platforms
		foreach (MovingPlatform currentPlatform in platforms) {
			//set the velocity to the distance bewteen the start and end points divided by the time the platforms should take to complete a routine
			Vector3 start = currentPlatform.startPoint.position;
			Vector3 end = currentPlatform.endPoint.position;
			// Each platform gets an equal share of totalTime for its leg. For example, totalTime 6
			// with 3 platforms and a distance of 4 gives 4 / 2 = 2 units per second.
			currentPlatform.velocity = Vector3.Distance(start, end) / (totalTime / platforms.Length);

			//calculate the flip time
			currentPlatform.CalculateFlipTime();
	
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
