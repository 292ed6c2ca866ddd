/*
 * Checks the game's components against the stub engine: each test starts from a fresh level scene
 * built by Program.Level, sets axes and buttons in Input.values, advances time with Program.Run in
 * steps of 1/64 second, then reads positions, animation weights and PlatformNode's arrays.
 */
using UnityEngine;
using Xunit;

//the engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Only the scene and Input.values are reset, and Time.time keeps counting from earlier tests.
	/// </summary>
	public GameTests () {
		Input.values.Clear();
		Application.LoadLevel(1);
		Program.Level();
	}

	static T Find<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	[Fact]
	public void TitleButtonLoadsItsLevel () {
		// The click lands at y 325 (100 * 3 + 25), and seconds 0 makes Run do no frames.
		Program.Main(new[] { "3", "0", "Camera0" });
		Assert.Equal(3, Application.loadedLevel);
		//a click above the buttons
		Program.Main(new[] { "0", "0", "Camera0" });
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AnimatorFollowsController () {
		Animation anim = Find<Animation>("Player");
		Transform player = anim.transform;
		Program.Run(1);
		Assert.Equal(1, anim["idle"].weight);
		Assert.Equal(0, anim["run"].weight);
		Input.values["Vertical"] = 1;
		Program.Run(1);
		Assert.Equal(1, anim["run"].weight);
		// Vertical 1 times runSpeed 6 for 64 steps of 1/64 second gives z 6.
		Assert.Equal(6, player.position.z, 3);
		Input.values["Vertical"] = 0;
		Input.values["Jump"] = 1;
		Program.Run(0.25f);
		Input.values["Jump"] = 0;
		Assert.True(anim["jump_pose"].weight > 0);
		Assert.True(player.position.y > 0);
		Program.Run(2);
		Assert.False(Find<CustomThirdPersonController>("Player").IsJumping());
		// A jump with speed 8 against gravity 20 lasts about 0.8 s, and landing sets y exactly to
		// the take-off height 0.
		Assert.Equal(0, player.position.y);
	}

	[Fact]
	public void SpawnedPlatformFallsAndGoes () {
		Program.Run(3.5f);
		GameObject copy = GameObject.Find("Platform(Clone)");
		Assert.InRange(copy.transform.position.z, 10.5f, 11.5f);
		Program.Run(2);
		Assert.False(copy.GetComponent<FallingPlatform>().doRespawn);
		Program.Run(4);
		// The stub's Destroy drops the object from the scene list, so its Transform is no longer
		// found.
		Assert.DoesNotContain(copy.transform, GameObject.FindObjectsOfType<Transform>());
	}

	[Fact]
	public void RotatorTurnsAboutItsUp () {
		Program.Run(1);
		Transform t = GameObject.Find("Rotator").transform;
		Assert.True(Vector3.Distance(t.rotation * new Vector3(0, 0, 1), new Vector3(1, 0, 0)) < 0.001f);
	}

	[Fact]
	public void SynchronizedPlatformsShareTotalTime () {
		//halfway, at the end, halfway back
		foreach (float x in new float[] { 2, 4, 2 }) {
			Program.Run(1);
			foreach (MovingPlatform p in Find<SynchronziedPlatforms>("Synchronized").platforms) {
				Assert.Equal(2, p.velocity);
				// Legs of 4 units at velocity 2 take 2 s each, so after 1, 2 and 3 seconds x is 2,
				// 4 and 2.
				Assert.Equal(x, p.transform.position.x, 3);
			}
		}
	}

	[Fact]
	public void NodeScoresSortsAndFindsCameras () {
		PlatformNode node = Find<PlatformNode>("Node");
		Assert.Equal(-1, node.activeCam);
		Assert.Equal(new int[3], node.skips);
		node.successes[1] = 3;
		node.skips[1] = 2;
		node.deaths[1] = 1;
		node.SetNodeScores();
		Assert.Equal(1.4f, node.scores[1], 3);
		node.SortArrays();
		//the best first, ties in their order, the counts moved with it
		Assert.Equal(new[] { "Camera1", "Camera0", "Camera2" }, System.Array.ConvertAll(node.cameras, c => c.name));
		Assert.Equal(new[] { 2, 0, 0 }, node.skips);
		Assert.Equal(new[] { 1, 0, 0 }, node.deaths);
		Assert.Equal(new[] { 3, 0, 0 }, node.successes);
		Assert.Equal(1, node.GetCamIndexByName("Camera0"));
		Assert.True(node.HasCamera("Camera2"));
		Assert.False(node.HasCamera("Camera9"));
		Assert.False(node.SetActive("Camera9"));
		Assert.Equal(-1, node.activeCam);
		Assert.True(node.SetActive("Camera2"));
		Assert.Equal(2, node.activeCam);
	}
}
