/*
 * Exposes a static cameraSize of 5.79; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class scriptCamera : MonoBehaviour
{
	[System.NonSerialized]
	public static float cameraSize = 5.79f;

	void Start()
	{

	}

	void Update()
	{
	}
}
