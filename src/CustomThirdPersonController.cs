/*
 * Moves the character each frame by the Horizontal and Vertical axes times runSpeed, and on Jump
 * starts a jump that gravity turns back down until the character is at its take-off height again,
 * where it is snapped. GetSpeed and IsJumping give what the last Update left.
 */
using UnityEngine;

// Moves the third person character from input
public class CustomThirdPersonController : MonoBehaviour {
	public float runSpeed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	private float speed;
	private bool jumping;
	private float verticalSpeed;
	private float groundHeight;

	void Update () {
		//move over the ground
		Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * runSpeed;
		// Horizontal only: both axes at 1 give about 8.49.
		speed = move.magnitude;
		transform.position += move * Time.deltaTime;
		//take off
		if (!jumping && Input.GetButton("Jump")) {
			jumping = true;
			verticalSpeed = jumpSpeed;
			groundHeight = transform.position.y;
		}
		if (jumping) {
			verticalSpeed -= gravity * Time.deltaTime;
			transform.position += new Vector3(0, verticalSpeed * Time.deltaTime, 0);
			//land at the take-off height
			if (transform.position.y <= groundHeight) {
				transform.position = new Vector3(transform.position.x, groundHeight, transform.position.z);
				jumping = false;
			}
		}
	}

	public float GetSpeed () {
		return speed;
	}

	public bool IsJumping () {
		return jumping;
	}
}
