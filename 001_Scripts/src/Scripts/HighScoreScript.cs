/*
 * Shows the score and wave of the game just played, the rank that score would take, and the
 * current top entry, all read from PlayerPrefs in Start. The player types a name of up to 12
 * characters into a text field that is kept focused. Enter with a non-blank name inserts the entry
 * into the stored ranking and loads the "Leaderboards" scene, while Up Arrow loads scene index 1.
 * The ranking lives in PlayerPrefs as slots HScore{i}, HScoreName{i} and HWave{i} for i from 0 to
 * 99, which AddScore and GetRank both walk in order. The GUI is laid out at a 978x550 design size
 * and scaled to the screen.
 */
using UnityEngine;

public class HighScoreScript : MonoBehaviour {

	public GUISkin mySkin;

	private int currentScore = 0;
	private int highScore = 0;
	private int currentWave = 0;
	private int highWave = 0;
	private string highScoreName = System.String.Empty;
	public string stringToEdit = "Enter Name";

	/// <summary>
	/// OnGUI divides the screen size by these values to get the scale, so a 1956x1100 screen gives
	/// a scale of 2 on both axes.
	/// </summary>
	private float originalWidth = 978.0f;  // define here the original resolution
	private float originalHeight = 550.0f; // you used to create the GUI contents 
	
	void Start () {
		if (PlayerPrefs.HasKey ("CScore")) {
			currentScore = PlayerPrefs.GetInt ("CScore");
		}
		if (PlayerPrefs.HasKey ("HScore0")) {
			highScore = PlayerPrefs.GetInt ("HScore0");
		}
		if (PlayerPrefs.HasKey ("CWave")) {
			currentWave = PlayerPrefs.GetInt ("CWave");
		}
		if (PlayerPrefs.HasKey ("HWave0")) {
			highWave = PlayerPrefs.GetInt ("HWave0");
		}

		// Reading the name depends on the HScore0 check, because AddScore always writes a slot's
		// name together with its score.
		if (PlayerPrefs.HasKey ("HScore0")) {
			highScoreName = PlayerPrefs.GetString ("HScoreName0");
		}
		if (PlayerPrefs.HasKey ("LastEnterName")) {
			stringToEdit = PlayerPrefs.GetString ("LastEnterName");
		}

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () {
		GUI.skin = mySkin;
		//calculate the matrix
        Vector3 scale;
        scale.x = Screen.width / originalWidth; // calculate hor scale
        scale.y = Screen.height / originalHeight; // this in vert scale
        scale.z = 1;
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		int controlWidth = 800;
		int controlHeight = 350;

		// Centres an 800x350 group in design space: left = 489 - 400 = 89 and top = 275 - 175 =
		// 100.
		GUI.BeginGroup (new Rect (originalWidth/2 - controlWidth/2,originalHeight/2 - controlHeight/2,controlWidth, controlHeight));

		GUI.Label (new Rect(100,50,controlWidth - 100, 100), "Rank \t\t Name \t\t\t\t Score \t\t Wave");

		string rank = GetRank (currentScore);
		GUI.Label (new Rect (100,100,80,50), rank,"LabelSmall");

		GUI.Box (new Rect (200,100,175,50), System.String.Empty);

		bool pressedEnter = false;

		if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.UpArrow) {
			Application.LoadLevel(1);
		}

		// Enter only submits when the name field has focus and the trimmed name is not empty, so a
		// blank name never reaches the ranking.
		if (Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Return && GUI.GetNameOfFocusedControl () == "NameTextField" && stringToEdit.Trim ().Length != 0) {
			stringToEdit = stringToEdit.Trim ();
			pressedEnter = true;
			AddScore (stringToEdit, currentScore, currentWave);
			PlayerPrefs.SetString ("LastEnterName", stringToEdit);
			Application.LoadLevel ("Leaderboards");
		}

		// receiving input from alphabet string       
		GUI.SetNextControlName("NameTextField");
		stringToEdit = GUI.TextField (new Rect(200,100,175,50), stringToEdit, 12,"LabelSmall");
		// Focus is forced onto the name field on every GUI pass, so the focus check for Enter
		// keeps matching.
		GUI.FocusControl ("NameTextField");
		GUI.Label (new Rect (410,100,100,50), currentScore.ToString(),"LabelSmall");
		GUI.Label (new Rect (550,100,100,50), currentWave.ToString(),"LabelSmall");

		GUI.Label (new Rect(0,175,controlWidth,50), "High Score","LabelBigCenter");

		GUI.Label (new Rect (100,250,80,50), "1","LabelSmall");
		GUI.Label (new Rect (210,250,175,50), highScoreName,"LabelSmall");
		GUI.Label (new Rect (410,250,100,50), highScore.ToString(),"LabelSmall");
		GUI.Label (new Rect (550,250,100,50), highWave.ToString(),"LabelSmall");

		GUI.EndGroup ();

		// restore matrix before returning
        GUI.matrix = svMat; // restore matrix
	}

	/// <summary>
	/// Inserts by carrying an entry down the slots. At the first slot whose score is lower than the
	/// carried one, the two are swapped and the displaced entry is carried on. At the first empty
	/// slot, the carried entry is written and the loop stops. For example, with stored scores 50
	/// and 30, adding 40 keeps 50, writes 40 into slot 1 and moves 30 to slot 2. Equal scores stay
	/// ahead of the new entry. When all 100 slots are filled, the last carried entry is lost.
	/// </summary>
	void AddScore(string name, int score, int wave) {
		int low = score;
		string lowName = name;
		int lowWave = wave;
		
		for (int i = 0; i < 100; i++) {
			if (PlayerPrefs.HasKey ("HScore" + i)) {
				// have score at this position
				if (PlayerPrefs.GetInt ("HScore" + i) < low) {
					// previous score is higher
					// replace it
					int tempScore = PlayerPrefs.GetInt ("HScore" + i);
					string tempName = PlayerPrefs.GetString ("HScoreName" + i);
					int tempWave = PlayerPrefs.GetInt ("HWave" + i);
					PlayerPrefs.SetInt ("HScore" + i, low);
					PlayerPrefs.SetString ("HScoreName" + i, lowName);
					PlayerPrefs.SetInt ("HWave" + i, lowWave);
					low = tempScore;
					lowName = tempName;
					lowWave = tempWave;
				}
			} else {
				// no score at that position yet
				PlayerPrefs.SetInt ("HScore" + i, low);
				PlayerPrefs.SetString ("HScoreName" + i, lowName);
				PlayerPrefs.SetInt ("HWave" + i, lowWave);
				low = 0;
				lowName = "";
				lowWave = 0;
				break;
			}
		}
	}

	/// <summary>
	/// Returns the 1-based position of the first slot whose score is lower than the given one, or
	/// of the first empty slot. With stored scores 50 and 30, a score of 40 gives "2". It returns
	/// "100+" when all 100 slots hold a score at least as high.
	/// </summary>
	private string GetRank(int currentScore) {
		int rank = -1;
		for (int i = 0; i < 100; i++) {
			if (PlayerPrefs.HasKey ("HScore" + i)) {
				if (PlayerPrefs.GetInt ("HScore" + i) < currentScore) {
					rank = i + 1;
					break;
				}
			} else {
				rank = i + 1;
				break;
			}
		}
		if (rank == -1) {
			return "100+";
		} else {
			return rank.ToString();
		}
	}
}
