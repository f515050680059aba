/*
 * Holds the game-wide static state shared by every enemy: a kill streak (Bonus), a count of
 * enemies overlapping the object named "LaserInvisible", a game-over flag, and a random orbit
 * direction. Each instance's Update refreshes these statics and clamps the counters at zero. The
 * trigger callbacks change them: a "Laser" hit while scriptLaser.fireLaser is set kills the enemy,
 * and a "Player" hit ends the game and loads the "GameOver" scene. scriptLaser reads
 * WillCollideWithEnemy to decide whether a key release fires.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnemy : MonoBehaviour   
{
	
	public GameObject MainSound;
	public GameObject playerDeath;
	public GameObject playerParticle;
	public GameObject Player;
	
	public GameObject Enemy01;
	public GameObject Enemy02;
	public GameObject Enemy03;
	
	
	//Game Play and Scoring
	
	public static int Counter;
	public GUIStyle TextStyle;
	public static bool deadOnce = true;
	public static bool GameOver = false;
	public static int Bonus = 0;
	/// <summary>
	/// Net count of enemies inside the "LaserInvisible" trigger. Enter adds 1, while exit or a
	/// laser kill subtracts 1.
	/// </summary>
	public static int CurrentEnemyCollisions = 0;
	public static bool WillCollideWithEnemy = false;
	
	public static int RandomDirection;
	
	public scriptEnemy()
	{
		TextStyle = new GUIStyle();
	}

	void  Start(){
		TextStyle.normal.textColor = Color.white;
	}

	void  Update(){

		// Random.Range with int bounds excludes the upper bound, so this is 1 or 2. The shared
		// value is recomputed by every instance each frame.
		RandomDirection = Mathf.Abs(Random.Range(1,3));
		
		if (CurrentEnemyCollisions > 0)
			WillCollideWithEnemy = true;
		else
			WillCollideWithEnemy = false;
		
		
		// Keeps the count from going negative when an exit and a kill both subtract for the same
		// enemy.
		if (CurrentEnemyCollisions < 0)
			CurrentEnemyCollisions = 0;



		if (Bonus < 0)
			Bonus = 0;
		
	}
	
	
	void  OnTriggerEnter ( Collider collision  ){

	
		if (collision.gameObject.tag == "Laser" && scriptLaser.fireLaser){

			Destroy(this.gameObject);

			// The kill removes this enemy from the overlap count itself, rather than relying on an
			// exit event.
			CurrentEnemyCollisions -= 1;
			Counter++;
			Bonus++;

		}


		if (collision.gameObject.tag == "Player" && deadOnce){
			
			// deadOnce guards against the same frame counting a second player hit. It is restored
			// to true before the scene change because statics persist across level loads.
			deadOnce = false;
			GameOver = true;
			
			StartCoroutine(ZoomCamera());
			
			Instantiate(playerParticle, new Vector3(0, 0, 0), Quaternion.identity);
			Instantiate(playerDeath, new Vector3(0, 0, 0), Quaternion.identity);
			
			deadOnce = true;
			Application.LoadLevel("GameOver");
			

		}
		
		if (collision.gameObject.name == "LaserInvisible"){
			
			CurrentEnemyCollisions++;
		
		}
		
	}
	
	
	
	/// <summary>
	/// Shakes the orthographic camera size around 7 in four steps of 0.05 s, about 0.2 s in all,
	/// and then restores it to exactly 7.
	/// </summary>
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
	
	
	void  OnTriggerExit ( Collider collision  ){
		
		if (collision.gameObject.name == "LaserInvisible"){
			
			CurrentEnemyCollisions -= 1;
			
		
		}
		
	}

}
