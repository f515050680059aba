/*
 * Fires the player's laser when a left or right key release coincides with an enemy inside the
 * laser's path. A firing sets the static fireLaser flag, spawns the laser object, plays the
 * explosion sound, and shakes the camera for about 0.2 s. It then removes the laser and clears the
 * flag, and scriptEnemy only counts "Laser" hits while that flag is set.
 */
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
	
	



	
	void  Update (){

		if ((scriptPlayer.LeftKeyUp || scriptPlayer.RightKeyUp) && scriptEnemy.WillCollideWithEnemy)
			StartCoroutine(ZoomCamera());
		// The release flags are cleared every frame after the check. A release therefore fires at
		// most once, and a release with no enemy in range is discarded.
		scriptPlayer.LeftKeyUp = false;
		scriptPlayer.RightKeyUp = false;
	}

	IEnumerator  ZoomCamera (){

		// Set first so that enemies touched by the laser spawned next are already killable.
		fireLaser = true;
		GameObject laserShot = (GameObject)Instantiate(laser, transform.position, transform.rotation);
		audio.PlayOneShot(explosion);

		Camera.main.orthographicSize = 6.9f;

		yield return new WaitForSeconds  (0.05f);

		Camera.main.orthographicSize = 7.1f;
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 6.95f;
		
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 7.115f;
		
		yield return new WaitForSeconds  (0.05f);
		
		Camera.main.orthographicSize = 7;
		// The laser object and the kill window both end only after the last shake step.
		Destroy(laserShot);
		fireLaser = false;
		
		
		
		}

void  OnLevelWasLoaded ( int level  ){

		// Resets the static laser flags when the scene at build index 1 loads.
		if (level == 1){
			
			fireLaser = false;
			oneTime = false;
			
			
			
		}


		
	}

}
