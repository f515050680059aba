/*
 * Runs on the game-over scene. It records the finished round's score and wave in PlayerPrefs
 * ("CScore", "CWave"), taken from scriptScore.ScoreShown and scriptWave.WaveNumber. Update then
 * saves them as the best entry ("Score1", "Wave1") when the round beat the best score read at
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class scriptGameOverScreen : MonoBehaviour   
{

	public GUIStyle NameFontStyle;
	public GameObject MakeInactive1;
	public GameObject MakeInactive2;
	public GameObject ContinueButton;

	public int Score1;
	public int Wave1;

	public static bool Top3 = false;

	public int Score1Old;
	public string Name1Old;




	public int ScoreCurrent;
	public int WaveCurrent;
	

	
	void  Start (){
		
		// The best score is read once at Start, so every later comparison is against this
		// snapshot.
		Score1 = PlayerPrefs.GetInt("Score1");

		ScoreCurrent = scriptScore.ScoreShown;
		PlayerPrefs.SetInt("CScore",ScoreCurrent);

		Wave1 = PlayerPrefs.GetInt("Wave1");

		WaveCurrent = scriptWave.WaveNumber;
		PlayerPrefs.SetInt("CWave",WaveCurrent);

		
		
		
	}
	
	void  Update (){


		// The best wave is replaced together with the best score, so "Wave1" is the wave of the
		// best-scoring round, not the highest wave reached.
		if (ScoreCurrent > Score1){

			PlayerPrefs.SetInt("Score1",ScoreCurrent);
			PlayerPrefs.SetInt("Wave1",WaveCurrent);


			
		}

	}

}
