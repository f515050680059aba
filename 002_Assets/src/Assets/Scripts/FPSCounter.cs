/*
 * Averages per-frame rates over each updateInterval seconds and writes the result, to two
 * decimals, into the attached GUIText. Start disables the script when there is no GUIText.
 */
using UnityEngine;

[System.Serializable]
public class FPSCounter : MonoBehaviour
{
	public float updateInterval = 0.5F;

	float accum = 0;
	int frames = 0;
	float timeleft;

	void Start()
	{
		if (!GetComponent<GUIText>())
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
		// At timeScale 1 and a 0.02 s frame, this adds 50.
		accum += Time.timeScale / Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0)
		{
			GetComponent<GUIText>().text = "" + (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
