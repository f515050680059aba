using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptLaser : MonoBehaviour   
{

	public GameObject laser;
	public AudioClip explosion;
	public static bool fireLaser = false;


	public static bool oneTime;

	public bool GreenLaser = true;

	public static bool ShowRedLaser = false;
	public static bool HideRedLaser = true;
	
	



	
	IEnumerator  ZoomCamera (){

		Camera.main.orthographicSize = 6.9f;

		yield return new WaitForSeconds  (0.05f);

		Camera.main.orthographicSize = 7.1f;
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 6.95f;
		
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 7.115f;
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 7;
		
		
		
		}

void  OnLevelWasLoaded ( int level  ){

		if (level == 1){
			
			fireLaser = false;
			oneTime = false;
			
			
			
		}


		
	}

}
