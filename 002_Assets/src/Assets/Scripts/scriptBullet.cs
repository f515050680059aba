/*
 * Turns the object toward the point (0,2,0) each frame and moves it forward at enemySpeed01. When
 * it is destroyed it rewards the player by spawning two death prefabs and a floating "+score"
 * text, adding to scriptScore.ScoreShown, and counting kills in the shared scriptEnemy.Bonus.
 * Touching a Player-tagged object ends the game, and touching Shield destroys it.
 */
using UnityEngine;

[System.Serializable]
public class scriptBullet : MonoBehaviour
{
	public GameObject DeathPrefabLeft;
	public GameObject DeathPrefabRight;

	public object Position;
	public object Rotation;
	public float enemySpeed01 = 1f;

	public GameObject scoreText;
	public GameObject bonusText;

	public int scoreValue = 10;
	public int bonusValue;

	public bool quitting = false;

	public GameObject BulletObject;

	void Start()
	{

	}

	void Update()
	{
		transform.LookAt(new Vector3(0, 2, 0));
		rigidbody.velocity = transform.forward * enemySpeed01;

		// OnDestroy places its spawned objects at these values, cached during the last Update.
		Position = transform.position;
		Rotation = transform.rotation;
	}

	void OnApplicationQuit()
	{
		quitting = true;   // was writing errors in the console so I stopped it from running on quit using this
	} 

	void OnDestroy()
	{
		// No effects or score are produced while the application quits or after game over.
		if (quitting == true) return;

		if (scriptEnemy.GameOver) return;

		scriptEnemy.Bonus++;

		Instantiate(DeathPrefabLeft, (Vector3)Position, (Quaternion)Rotation);
		Instantiate(DeathPrefabRight, (Vector3)Position, (Quaternion)Rotation);

		GameObject scoreTextObject = Instantiate(scoreText) as GameObject;
		scoreTextObject.transform.position = (Vector3)Position;
		TextMesh ts = (TextMesh)scoreTextObject.GetComponent(typeof(TextMesh));
		string s = scoreValue.ToString();
		ts.text = "+" + s; 

		scriptScore.ScoreShown += scoreValue;

		// Each destroy raises Bonus by one, so at Bonus 3 this shows "+2" and adds 2 to
		// ScoreShown.
		if (scriptEnemy.Bonus > 1)
		{
			GameObject bonusTextObject = Instantiate(bonusText) as GameObject;
			bonusTextObject.transform.position = (Vector3)Position;
			TextMesh bns = (TextMesh)bonusTextObject.GetComponent(typeof(TextMesh));
			bonusValue = scriptEnemy.Bonus - 1;
			string b = bonusValue.ToString();
			bns.text = "+" + b;
			scriptScore.ScoreShown += bonusValue;
		}
	}

	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == ("Player"))
		{
			print("dead");
			scriptEnemy.GameOver = true;
			Application.LoadLevel("GameOver");
		}

		if (collision.gameObject.name == "Shield") Destroy(gameObject);
	}
}
