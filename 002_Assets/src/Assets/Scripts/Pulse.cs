/*
 * Plays the attached animation from Main; Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class Pulse : MonoBehaviour
{

	void Start()
	{
	}

	void Update()
	{
	}

	void Main()
	{
		animation.Play();
	}
}
