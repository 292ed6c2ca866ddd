using UnityEngine;


public class PlatformNode : MonoBehaviour {
		//cameras in this node
		public CustomCamera[] cameras;
		//how many times the player skipped this node for a certain camera
		public int[] skips;
		//how many times the player died trying to get to this node with a certain camera
		public int[] deaths;
		//how many times the player succeded getting to this node with a certain camera
		public int[] successes;

		/// <summary>
		/// Parallel to cameras: index i in every array refers to the same camera, and SortArrays
		/// swaps all five together.
		/// </summary>
		public float[] scores;
		//which camera is being used currently
		public int activeCam;

		/// <summary>
		/// Replaces any counts set in the inspector with zeros, so every camera starts at score 0.
		/// </summary>
		void Awake() {
				//set the arrays
				skips = new int[cameras.Length];
				deaths = new int[cameras.Length];
				successes = new int[cameras.Length];
				scores = new float[cameras.Length];
				//set the active camera to none when the game starts
				activeCam = -1;
				SetNodeScores();
		}

		void Update () {
		}


		//set the score for each camera in this node
		public void SetNodeScores() {
			// Skips weigh more than deaths. For example, 3 successes, 2 skips and 1 death give 3 -
			// (1.2 + 0.4) = 1.4.
			for (int i = 0; i < cameras.Length; i++) {

				//score formula
				scores [i] = successes [i] - (0.6f * skips [i] + 0.4f * deaths [i]);
			}

		}

		//get the index of a camera by name
		public int GetCamIndexByName (string name) {
				for (int i = 0; i < cameras.Length; i++) {
						if (cameras [i].name == name) {
								return i;
						}
				}
				// -1 means no match, the same value activeCam uses for no camera.
				return -1;
		}
		//check if the camera with the name specified is in this node
		public bool HasCamera (string name) {
				foreach (CustomCamera cam in cameras) {
						if (cam.gameObject.name == name) {
								return true;
						}
				}
				return false;
		}

		/// <summary>
		/// Picks the first camera with a matching name and leaves activeCam unchanged when none
		/// matches.
		/// </summary>
		public bool SetActive(string name) {
			for (int i = 0; i < cameras.Length; i++) {
				if (cameras[i].gameObject.name == name) {
					activeCam = i;
					return true;
				}
			}
			return false;
		}
		//sort arrays for efficent searching. Highest score is at the lowest index and the lowest score is at the highest index
		public void SortArrays() {
				// Bubble sort, descending. Equal scores are never swapped, so ties keep their
				// order. It stops after the first pass with no swap. With no cameras, the first
				// pass is empty and the loop exits.
				int a = cameras.Length;
				do {
						a--;

						bool swapped = false;
						for (int i = 0; i < a; i++) {
								if (scores [i] < scores [i + 1]) {
										Debug.Log ("SWAPPED: " + cameras [i].name + " " + cameras [i + 1].name);
										float f = scores [i];
					scores [i] = scores [i + 1];
										scores [i + 1] = f;

										int temp = skips [i];
										skips [i] = skips [i + 1];
										skips [i + 1] = temp;

										temp = deaths [i];
										deaths [i] = deaths [i + 1];
										deaths [i + 1] = temp;

										temp = successes [i];
										successes [i] = successes [i + 1];
										successes [i + 1] = temp;

										CustomCamera cam = cameras [i];
										cameras [i] = cameras [i + 1];
										cameras [i + 1] = cam;

										swapped = true;


								}
						}
						if (!swapped) {
								break;
						}
				} while(a >= 0);
		}
}
