/*
 * Moves an enemy straight at (0, 2, 0) and, 1.5 seconds after it starts, fires one BulletObject
 * from above its current spot. Position is a typed Vector3 here, so it needs no cast. Rotation is
 * still boxed and is filled by Update. The death handling matches the other enemy scripts:
 * effects, a score text, and a bonus text when scriptEnemy.Bonus is above 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptEnemy05 : MonoBehaviour   
{
	
	public GameObject deathParticle;
	public GameObject DeathPrefabLeft;
	public GameObject DeathPrefabRight;
	
	public Vector3 Position;
	public object Rotation;
	
	
	public float enemySpeed01 = 1;


	public GameObject scoreText;
	public GameObject bonusText;
	public int scoreValue = 10;
	public int bonusValue;

	public bool quitting;

	public GameObject BulletObject;


	/// <summary>
	/// A coroutine Start, so its wait delays only the shot and not the enemy's movement.
	/// </summary>
	IEnumerator  Start (){

		
		
		// By the time this wait ends, Update has run and Rotation holds a Quaternion, so the cast
		// below has a value to unbox.
		yield return new WaitForSeconds  (1.5f);
		
		// The bullet keeps the enemy's x and z but is lifted to y = 3.5. For example, an enemy at
		// (4, 0, -2) fires from (4, 3.5, -2).
		Instantiate(BulletObject, new Vector3(Position.x, 3.5f ,Position.z), (Quaternion)Rotation);

}
	
	void  Update (){
		
		transform.LookAt(new Vector3(0, 2, 0));
		
		rigidbody.velocity  = transform.forward  * enemySpeed01;
		
		Position = transform.position;
		Rotation = transform.rotation;
		
		
		
}
	
	void  OnApplicationQuit (){
		
		quitting = true;
		
	}
	
	
	void  OnDestroy (){
		
		
		
		
		if (quitting)
			return;
		
		
		if (scriptEnemy.GameOver)
			return;
		
		// This enemy type writes 5.
		ColourFade.FadeColour = 5;
		
		Instantiate(deathParticle, Position, (Quaternion)Rotation);
		
		Instantiate(DeathPrefabLeft, Position, (Quaternion)Rotation);
		Instantiate(DeathPrefabRight, Position, (Quaternion)Rotation);
		
		
		var spawnedText  = (Instantiate(scoreText)) as GameObject ;
		
		spawnedText.transform.position = Position;
		
		var textComponent  = spawnedText.GetComponent(typeof(TextMesh))  as TextMesh;
		
		var scoreValueString  = scoreValue.ToString() ;
		
		textComponent.text = "+" + scoreValueString;
		
		
		
		scriptScore.ScoreShown += scoreValue;
		
		
		// Bonus = 1 means this was the only kill in the streak, so no bonus is shown.
		if (scriptEnemy.Bonus > 1){
			print ("bonus");
			
			var spawnedBonus  = (Instantiate(bonusText)) as GameObject ;
			
			spawnedBonus.transform.position = Position;
			
			var textComponentBonus  = spawnedBonus.GetComponent(typeof(TextMesh))  as TextMesh;
			
			bonusValue = scriptEnemy.Bonus - 1;
			
			var bonusValueString  = bonusValue.ToString() ;
			
			textComponentBonus.text = "+" + bonusValueString;
			
			scriptScore.ScoreShown += bonusValue;
			
			
		}
	}

}
