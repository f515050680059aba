/*
 * Moves a pickup that drifts toward the centre while orbiting the origin, and advances a shared
 * pickup stage when the player touches it. At stage 0, a touch spawns the pulse object and outfit
 * and moves to stage 1. At stage 1, pickups switch to Pickup2Material, and a touch spawns a
 * particle and a sound, turns on ShieldActive and moves to stage 2. The stage lives in the static
 * PickupsCollected, so every pickup in the scene shares it.
 */
using UnityEngine;

[System.Serializable]
public class scriptPickup : MonoBehaviour   
{
	public GameObject PulseOutfit;

	public GameObject pickupParticle;

	public object Position;
	public object Rotation;
	
	public float pickupSpeed01 = 2;

	
	public bool quitting;

	public GameObject PulseObject;

	public static bool ShieldActive;
	public static int PickupsCollected;

	/// <summary>
	/// Makes the material swap happen once per pickup, even though the stage check runs every
	/// frame.
	/// </summary>
	public bool MaterialChanged;
	public Material Pickup2Material;
	public GameObject deathsound;
	
	void  Start (){
		
}

	void  Update (){

		transform.LookAt(new Vector3(0, 2, 0));
		
		rigidbody.velocity  = transform.forward  * pickupSpeed01;

		
		transform.RotateAround(Vector3.zero, Vector3.down, 20 * Time.deltaTime);
		
		
		Position = transform.position;
		Rotation = transform.rotation;


		if (MaterialChanged == false){
			if(PickupsCollected == 1){
				print ("Shield");

				renderer.material = Pickup2Material;
				MaterialChanged = true;


		}
	}



}

	void  OnApplicationQuit (){
		
		quitting = true;
		
	}

	void  OnTriggerEnter ( Collider collision  ){

		
		// The stage-1 branch is checked before the stage-0 branch. A stage-0 touch therefore sets
		// the stage to 1 after this check, and the same touch cannot also trigger the shield.
		if (collision.gameObject.tag == "Player" && PickupsCollected == 1){
			
			Instantiate(pickupParticle, (Vector3)Position, (Quaternion)Rotation);
			Instantiate(deathsound, (Vector3)Position, (Quaternion)Rotation);

			Destroy(this.gameObject);
			
			ShieldActive = true;
			PickupsCollected = 2;
			
		}

		
		if (collision.gameObject.tag == "Player" && PickupsCollected == 0){

			
			
			// Destroy takes effect at the end of the frame, so the spawns and the stage change
			// below still run.
			Destroy(this.gameObject);
			
			Instantiate(PulseObject, new Vector3(0, -4, 0), Quaternion.identity);
			
			
			
			Instantiate(PulseOutfit, new Vector3(0, 3, 0), Quaternion.identity);
			
			
			PickupsCollected = 1;
			
		}
		
	}

}
