/*
 * Each frame eases the material colour toward Colours at the shared static index FadeColour.
 */
using UnityEngine;

[System.Serializable]
public class ColourFade : MonoBehaviour
{
	public static int FadeColour;

	public Color[] Colours;

	void Update()
	{
		renderer.material.color = Color.Lerp(renderer.material.color, Colours[FadeColour], Time.deltaTime);
	}
}
