using System;
[Serializable]
public class playerHideShow : UnityEngine.MonoBehaviour
{
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		bool game_over = true;
		
		if (scriptEnemy.GameOver == game_over)
		{
			UnityEngine.GameObject gameObj = this.gameObject;
			gameObj.renderer.enabled = false;
		}
		
		if (!scriptEnemy.GameOver)
		{
			UnityEngine.GameObject gameObj = this.gameObject;
			gameObj.renderer.enabled = true;
		}
		
	}
	
	public virtual void  Main ()
	{
	}
}
