/*
 * Holds a laser effect prefab and a miss sound assigned in the Inspector; it has no behaviour of
 * its own.
 */
using UnityEngine;

[System.Serializable]
public class scriptLaserRed : MonoBehaviour   
{


	public GameObject laserEffect;
	public AudioClip lasermiss;

}
