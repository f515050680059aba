/*
 * Each frame, hides this object's renderer while the static scriptEnemy.GameOver is true and shows
 * it otherwise.
 */
using System;
[Serializable]
public class playerHideShow : UnityEngine.MonoBehaviour
{
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		if (scriptEnemy.GameOver)
		{
			this.gameObject.renderer.enabled = false;
		}
		
		if (!scriptEnemy.GameOver)
		{
			this.gameObject.renderer.enabled = true;
		}
		
	}
	
	public virtual void  Main ()
	{
	}
}
