using UnityEngine;

// Animation controller for the third person character
public class CustomThirdPersonAnimator : MonoBehaviour
{
	public CustomThirdPersonController playerController;
	
	public float runSpeedScale	= 1.0f;	
	public float walkSpeedScale= 1.0f;

	/// <summary>
	/// Idle sits below run and jump_pose sits above both, so a weighted higher layer hides the
	/// lower ones.
	/// </summary>
	void  Start ()
	{
		// tell animator to loop all these
		animation.wrapMode = WrapMode.Loop;
		// put idle and run in a lower layer. They will only animate if jump isn't
		animation["run"].layer = -1; animation["idle"].layer = -2; animation.SyncLayer(-1); 

		// control jumping with special poses
		animation["jump_pose"].layer = 10;
		// Holds the last jump frame instead of looping like the other clips.
		animation["jump_pose"].wrapMode = WrapMode.ClampForever;
		// start with idle
		animation.Stop();
		animation.Play("idle");
	}
	
	void  Update ()
	{
		// get the character's speed
		float walkOrRun = playerController.GetSpeed();
		// Speeds above 0.5 count as running, and any leftover jump pose is faded out.
		if(walkOrRun > 0.5f)
		{
			animation.CrossFade("run");
			animation.Blend("jump_pose", 0.0f);
		}
		else
		{
			// Fades run out over 0.3 seconds, revealing idle on the layer below.
			animation.Blend("run", 0.0f, 0.3f);
		}

		animation["run"].normalizedSpeed = runSpeedScale;

		// jump handling
		if(playerController.IsJumping())
		{
			animation.CrossFade("jump_pose", 0.2f);								
		}
	}
}
