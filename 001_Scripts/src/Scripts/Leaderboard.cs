/*
 * Lists the stored high-score slots ten at a time, starting at currentStartIndex, inside a group
 * two thirds of the 978x550 design size, scaled to the screen. Up and Down move the window by one
 * row, PageUp and PageDown move it by ten, and a vertical scrollbar sets it too; all three write
 * currentStartIndex. Space loads scene index 1.
 */
using UnityEngine;

public class Leaderboard : MonoBehaviour {

	public GUISkin mySkin;

	private int currentStartIndex = 0;

	private float originalWidth = 978.0f;  // define here the original resolution
	private float originalHeight = 550.0f; // you used to create the GUI contents 

	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("space")) {
			Application.LoadLevel(1);
		}
	}
	
	void OnGUI () {
		ProcessInput ();

		// calculate the matrix
		Vector3 scale;
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // this in vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		GUI.skin = mySkin;
		// This gives a group of about 652x367, centred with its left edge at 489 - 326 = 163.
		float controlWidth = 2.0f * originalWidth / 3.0f;
		float controlHeight = 2.0f * originalHeight / 3.0f;
		GUI.BeginGroup (new Rect (originalWidth/2.0f - controlWidth/2.0f,originalHeight/2.0f - controlHeight/2.0f, controlWidth, controlHeight));

		GUI.Label (new Rect (50, 0, controlWidth, 100), "Rank \t\t Name \t\t\t\t Score \t\t Wave");
		int rowY = 75;
		int step = 25;
		// Empty slots are skipped without advancing rowY, so the filled rows stay packed together.
		for (int i = currentStartIndex; i < currentStartIndex + 10; i++) {
			if (PlayerPrefs.HasKey ("HScore" + i)) {
				int score = PlayerPrefs.GetInt ("HScore" + i);
				string name = PlayerPrefs.GetString ("HScoreName" + i);
				int wave = PlayerPrefs.GetInt ("HWave" + i);
				int placement = i + 1;
				GUI.Label (new Rect (50,rowY,80, step), placement.ToString(),"LabelSmall2");
				GUI.Label (new Rect (150,rowY,175, step), name,"LabelSmall2");
				GUI.Label (new Rect (360,rowY,100, step), score.ToString(), "LabelSmall2");
				GUI.Label (new Rect (500,rowY,100, step), wave.ToString(), "LabelSmall2");
				rowY += step;
			}
		}

		// The scrollbar's thumb is 10 wide on a 0 to 100 range. The cast to int truncates any
		// fractional position the scrollbar returns.
		currentStartIndex = (int)GUI.VerticalScrollbar (new Rect (controlWidth - 20, 50, 20, controlHeight - 75), currentStartIndex, 10f, 0f, 100f);

		GUI.EndGroup ();

		// restore matrix before returning
		GUI.matrix = svMat; // restore matrix
	}

	/// <summary>
	/// Runs at the start of OnGUI, so a key press changes which rows are drawn in the same pass.
	/// PageUp does nothing while the index is below 10, so from 5 it does not move.
	/// </summary>
	void ProcessInput() {
		if (Event.current.type == EventType.KeyDown) {
			if (Event.current.keyCode == KeyCode.UpArrow) {
				if (currentStartIndex > 0) {
					currentStartIndex--;
				}
			} else if (Event.current.keyCode == KeyCode.DownArrow) {
				if (currentStartIndex < 90) {
					currentStartIndex++;
				}
			} else if (Event.current.keyCode == KeyCode.PageUp) {
				if (currentStartIndex >= 10) {
					currentStartIndex -= 10;
				}
			} else if (Event.current.keyCode == KeyCode.PageDown) {
				if (currentStartIndex < 90) {
					currentStartIndex += 10;
				}
			}
		}
	}
}
