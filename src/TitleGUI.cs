using UnityEngine;

/// <summary>
/// Immediate-mode GUI, redrawn every OnGUI call.
/// </summary>
public class TitleGUI : MonoBehaviour {

	public int buttonWidth = 100; // Width of buttons on GUI
	public int buttonHeight = 50; // Height of buttons on GUI

	void Start () {

	}

	void Update () {
		
	}

	void OnGUI () {

		// Title and Menu box
		GUI.Box(new Rect((Screen.width - 250) / 2f, 20, 250, 400), string.Empty);
		// Title label
		GUI.Label(new Rect((Screen.width - buttonWidth) / 2f, 50, buttonWidth, 40), "Camera Tracker");
		// Level buttons
		if (GUI.Button(new Rect((Screen.width - buttonWidth) / 2f, 100, buttonWidth, buttonHeight),"Level 1"))
			Application.LoadLevel(1);
		// Buttons sit 100 px apart with fixed tops, so a buttonHeight above 100 makes them
		// overlap, and one above 50 pushes the third past the box bottom at 420.
		if (GUI.Button(new Rect((Screen.width - buttonWidth) / 2f, 200, buttonWidth, buttonHeight),"Level 2"))
			Application.LoadLevel(2);
		if (GUI.Button(new Rect((Screen.width - buttonWidth) / 2f, 300, buttonWidth, buttonHeight),"Level 3"))
			Application.LoadLevel(3);

    }

}
