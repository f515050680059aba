/*
 * Seeds the saved high-score table on first run and moves on to the next scene after a fixed
 * delay. Start fills in missing entries for three score/name slots (score 0, name "___") and a
 * starting best wave of 1. Awake starts a coroutine that waits 6 seconds and then loads the scene
 * named in NextScreenName.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptGameStartScreen : MonoBehaviour   {
	
	
	public string NextScreenName;
	
	
	
	void  Start (){
		
		// Each slot is checked by its score key alone, so existing saved values are never
		// overwritten.
		if (PlayerPrefs.HasKey("Score1") == false){
			
			PlayerPrefs.SetInt("Score1", 0);
			PlayerPrefs.SetString("Name1", "___");
			PlayerPrefs.Save();
			
		}
		
		
		
		if (PlayerPrefs.HasKey("Score2") == false){
			
			PlayerPrefs.SetInt("Score2", 0);
			PlayerPrefs.SetString("Name2", "___");
			PlayerPrefs.Save();
			
		}
		
		
		
		if (PlayerPrefs.HasKey("Score3") == false){
			
			PlayerPrefs.SetInt("Score3", 0);
			PlayerPrefs.SetString("Name3", "___");
			PlayerPrefs.Save();
			
		}


		if (PlayerPrefs.HasKey("Wave1") == false){
			print ("ISHUDBSETTN");
			
			PlayerPrefs.SetInt("Wave1", 1);

			PlayerPrefs.Save();
			
		}
		
		
	}
	
	
	
	void  Update (){
		
	}
	
		void  Awake (){

				
				// Started from Awake, so the 6-second timer begins before Start runs.
				StartCoroutine (NextScreen());
				
}
	
	
	IEnumerator  NextScreen (){



			yield return new WaitForSeconds  (6);
		
				Application.LoadLevel(NextScreenName);
		


}

}
