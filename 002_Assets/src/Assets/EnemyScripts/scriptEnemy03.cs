/*
 * Moves an enemy that spirals in toward the centre, orbiting the origin in a direction picked once
 * when it first updates. Each frame it aims at (0, 2, 0), sets its forward velocity, and then
 * swings around the Y axis at 45 degrees per second. On death it spawns the same effects and score
 * texts as the other enemy scripts, using the transform cached in Position and Rotation and the
 * static flags in scriptEnemy.
 */
using UnityEngine;

[System.Serializable]
public class scriptEnemy03 : MonoBehaviour   
{
	
	public GameObject deathParticle;
	public GameObject DeathPrefabLeft;
	public GameObject DeathPrefabRight;

	public object Position;
	public object Rotation;
	
	public float enemySpeed03 = 1;
	
	
	public GameObject scoreText;
	public GameObject bonusText;
	public int scoreValue = 20;



	
	public int bonusValue;
	
	public bool quitting;

	/// <summary>
	/// Latch that makes the direction get sampled only on the first Update, so the orbit never
	/// flips later.
	/// </summary>
	public bool RandomDirectionEnd;

	public object Direction;
	
	void  Start (){
		
}

	void  Update (){

		transform.Rotate  (Vector3.up * (Time.deltaTime * -40));
		
		
		if (RandomDirectionEnd == false)
		{
			RandomDirectionEnd = true;

			// scriptEnemy.Update sets this to 1 or 2 each frame, so each enemy copies whatever
			// value is current when it first updates.
			Direction = scriptEnemy.RandomDirection;

			print (scriptEnemy.RandomDirection);
		}
		
		transform.LookAt(new Vector3(0, 2, 0));
		
		rigidbody.velocity  = transform.forward  * enemySpeed03;


		// Direction holds a boxed int, and object.Equals compares the values. A value of 1 orbits
		// about Vector3.up; 2 (or an unset null) orbits about Vector3.down, the opposite way.
		if(object.Equals(Direction, 1))
			transform.RotateAround(Vector3.zero, Vector3.up, 45 * Time.deltaTime);
		else
			transform.RotateAround(Vector3.zero, Vector3.down, 45 * Time.deltaTime);
		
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

		// Each enemy script writes its own number here; this one writes 3.
		ColourFade.FadeColour = 3;
		
		// The particle is optional here: if the field is unassigned, the spawn is skipped.
		if (deathParticle)
		Instantiate(deathParticle, (Vector3)Position, (Quaternion)Rotation);
		
		Instantiate(DeathPrefabLeft, (Vector3)Position, (Quaternion)Rotation);
		Instantiate(DeathPrefabRight, (Vector3)Position, (Quaternion)Rotation);
		
		
		var spawnedText  = (Instantiate(scoreText)) as GameObject ;
		
		spawnedText.transform.position = (Vector3)Position;
		
		var textComponent  = spawnedText.GetComponent(typeof(TextMesh))  as TextMesh;
		
		var scoreValueString  = scoreValue.ToString() ;
		
		textComponent.text = "+" + scoreValueString;
		
		
		
		scriptScore.ScoreShown += scoreValue;
		
		
		// The bonus text appears only on a streak. For example, Bonus = 2 shows "+1" and adds 1
		// point.
		if (scriptEnemy.Bonus > 1){
			
			var spawnedBonus  = (Instantiate(bonusText)) as GameObject ;
			
			spawnedBonus.transform.position = (Vector3)Position;
			
			var textComponentBonus  = spawnedBonus.GetComponent(typeof(TextMesh))  as TextMesh;
			
			bonusValue = scriptEnemy.Bonus - 1;
			
			
			
			var bonusValueString  = bonusValue.ToString() ;
			
			textComponentBonus.text = "+" + bonusValueString;
			
			scriptScore.ScoreShown += bonusValue;
			
			
		}
	}

}
