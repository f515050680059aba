/// <summary>
/// Each frame, shows the static ScoreShown as text on this object's TextMesh; other code changes
/// the score values.
/// </summary>
[System.Serializable]
public class scriptScore : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static int ScoreHidden;
    [System.NonSerialized]
    public static int ScoreShown;
    public UnityEngine.GameObject ScoreDisplay;

    public scriptScore()
    {
    }

    static scriptScore()
    {
        scriptScore.ScoreHidden = 0;
        scriptScore.ScoreShown = 0;
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Looks up the TextMesh on every call; ScoreHidden is not read here.
    /// </summary>
    public virtual void Update()
    {
        ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = scriptScore.ScoreShown.ToString();
    }

    public virtual void Main()
    {
    }
}
