/*
 * Each frame, shows the static WaveNumber in this object's TextMesh, so WaveNumber 3 reads "wave
 * 3".
 */
using System;
[Serializable]
public class scriptWave : UnityEngine.MonoBehaviour
{
	public static int WaveNumber = 1;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		
		string wave_no = WaveNumber.ToString();
		

		// Needs a TextMesh on this same object.
		UnityEngine.TextMesh textObj = (UnityEngine.TextMesh) this.GetComponent(typeof(UnityEngine.TextMesh));
		textObj.text = "wave " + wave_no;
	}
	
	public virtual void  Main ()
	{
	}
}
