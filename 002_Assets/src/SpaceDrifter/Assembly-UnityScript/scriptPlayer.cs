/// <summary>
/// Turns the object it is attached to about its vertical axis when the left or right arrow key is
/// held, or when the mouse button is held over a collider tagged TouchInputLeft or TouchInputRight,
/// and the turn speeds up each frame it is held. Press and release state is published through
/// static flags that other scripts can read. Loading level 1 resets those flags along with static
/// game state held by several other classes.
/// </summary>
[System.Serializable]
public class scriptPlayer : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set while the left arrow is held or the mouse is held over a TouchInputLeft collider; being
    /// public and static, other scripts can read it without a reference to this component.
    /// </summary>
    [System.NonSerialized]
    public static bool LeftKeyDown;
    /// <summary>
    /// Once set on a left release, this class clears it again only in OnLevelWasLoaded for level 1.
    /// </summary>
    [System.NonSerialized]
    public static bool LeftKeyUp;
    [System.NonSerialized]
    public static bool RightKeyDown;
    [System.NonSerialized]
    public static bool RightKeyUp;
    /// <summary>
    /// This class never sets the lower-case flags; it only clears them in the static constructor
    /// and in OnLevelWasLoaded.
    /// </summary>
    [System.NonSerialized]
    public static bool leftKeyDown;
    [System.NonSerialized]
    public static bool leftKeyUp;
    [System.NonSerialized]
    public static bool rightKeyDown;
    [System.NonSerialized]
    public static bool rightKeyUp;
    /// <summary>
    /// Every raycast in Update writes into this one field, so each call replaces what the last one
    /// stored.
    /// </summary>
    private UnityEngine.RaycastHit hit;
    /// <summary>
    /// Acceleration goes back to this value on any release.
    /// </summary>
    public int AccelerationStart;
    /// <summary>
    /// One multiplier serves both directions, so holding left and right together doubles it twice
    /// in a frame.
    /// </summary>
    public int Acceleration;
    public int AccelerationModifier;
    /// <summary>
    /// Once Acceleration reaches this value, turning runs at a flat 300 degrees per second.
    /// </summary>
    public int AccelerationMax;

    /// <summary>
    /// Sets the default tuning; Unity applies inspector-saved values after construction, so those
    /// can override these.
    /// </summary>
    public scriptPlayer()
    {
        this.AccelerationStart = 1;
        this.Acceleration = 1;
        this.AccelerationModifier = 2;
        this.AccelerationMax = 300;
    }

    static scriptPlayer()
    {
        scriptPlayer.LeftKeyDown = false;
        scriptPlayer.LeftKeyUp = false;
        scriptPlayer.RightKeyDown = false;
        scriptPlayer.RightKeyUp = false;
        scriptPlayer.leftKeyDown = false;
        scriptPlayer.leftKeyUp = false;
        scriptPlayer.rightKeyDown = false;
        scriptPlayer.rightKeyUp = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        bool leftHeld = UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftArrow);
        bool leftReleased = UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.LeftArrow);
        bool rightHeld = UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightArrow);
        bool rightReleased = UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.RightArrow);
        // Trace with the defaults: on successive held frames Acceleration goes 1, 2, 4 … 256 and
        // the turn rate goes 3, 4, 6, 10 … 258 degrees per second; when Acceleration reaches 512
        // the else branch caps the rate at 300.
        if (leftHeld)
        {
            scriptPlayer.LeftKeyDown = true;
            if (this.Acceleration < this.AccelerationMax)
            {
                // Vector3.down gives a negative turn about Y, and scaling by deltaTime makes the
                // rate per second rather than per frame.
                this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * (this.Acceleration + this.AccelerationModifier));
                this.Acceleration = this.Acceleration + this.Acceleration;
            }
            else
            {
                this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * this.AccelerationMax);
            }
        }
        else
        {
            scriptPlayer.LeftKeyDown = false;
        }
        if (leftReleased)
        {
            scriptPlayer.LeftKeyUp = true;
            // A zero rotation leaves the transform as it is; the reset on the next line is what
            // stops the speed-up.
            this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * 0);
            this.Acceleration = this.AccelerationStart;
        }
        if (rightHeld)
        {
            scriptPlayer.RightKeyDown = true;
            if (this.Acceleration < this.AccelerationMax)
            {
                this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * (this.Acceleration + this.AccelerationModifier));
                this.Acceleration = this.Acceleration + this.Acceleration;
            }
            else
            {
                this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * this.AccelerationMax);
            }
        }
        else
        {
            scriptPlayer.RightKeyDown = false;
        }
        if (rightReleased)
        {
            scriptPlayer.RightKeyUp = true;
            this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * 0);
            this.Acceleration = this.AccelerationStart;
        }
        // The ray runs from the main camera through the pointer, and all four mouse blocks below
        // cast along it.
        UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        if (UnityEngine.Input.GetMouseButton(0))
        {
            // A hit on any collider not tagged TouchInputLeft clears LeftKeyDown, which can undo a
            // true set by the arrow key earlier in this frame; a miss leaves the flag as it was.
            if (UnityEngine.Physics.Raycast(ray, out hit, float.PositiveInfinity))
            {
                if (hit.collider.tag == "TouchInputLeft")
                {
                    scriptPlayer.LeftKeyDown = true;
                    if (this.Acceleration < this.AccelerationMax)
                    {
                        this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * (this.Acceleration + this.AccelerationModifier));
                        this.Acceleration = this.Acceleration + this.Acceleration;
                    }
                    else
                    {
                        this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * this.AccelerationMax);
                    }
                }
                else
                {
                    scriptPlayer.LeftKeyDown = false;
                }
            }
        }
        // A release counts only if the pointer is still over the tagged collider when the button
        // comes up.
        if (UnityEngine.Input.GetMouseButtonUp(0))
        {
            if (UnityEngine.Physics.Raycast(ray, out this.hit, float.PositiveInfinity))
            {
                if (this.hit.collider.tag == "TouchInputLeft")
                {
                    scriptPlayer.LeftKeyUp = true;
                    this.transform.Rotate((UnityEngine.Vector3.down * UnityEngine.Time.deltaTime) * 0);
                    this.Acceleration = this.AccelerationStart;
                }
            }
        }
        // Mirrors the left block for TouchInputRight and turns the other way; the raycast is cast
        // again rather than reused.
        if (UnityEngine.Input.GetMouseButton(0))
        {
            if (UnityEngine.Physics.Raycast(ray, out hit, float.PositiveInfinity))
            {
                if (hit.collider.tag == "TouchInputRight")
                {
                    scriptPlayer.RightKeyDown = true;
                    if (this.Acceleration < this.AccelerationMax)
                    {
                        this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * (this.Acceleration + this.AccelerationModifier));
                        this.Acceleration = this.Acceleration + this.Acceleration;
                    }
                    else
                    {
                        this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * this.AccelerationMax);
                    }
                }
                else
                {
                    scriptPlayer.RightKeyDown = false;
                }
            }
        }
        if (UnityEngine.Input.GetMouseButtonUp(0))
        {
            if (UnityEngine.Physics.Raycast(ray, out this.hit, float.PositiveInfinity))
            {
                if (this.hit.collider.tag == "TouchInputRight")
                {
                    scriptPlayer.RightKeyUp = true;
                    this.transform.Rotate((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * 0);
                    this.Acceleration = this.AccelerationStart;
                }
            }
        }
    }

    /// <summary>
    /// Static fields survive scene loads, so entering level 1 resets the shared state across these
    /// classes, while any other level keeps it.
    /// </summary>
    public virtual void OnLevelWasLoaded(int level)
    {
        if (level != 1)
        {
            return;
        }
        scriptPlayer.LeftKeyDown = false;
        scriptPlayer.LeftKeyUp = false;
        scriptPlayer.RightKeyDown = false;
        scriptPlayer.RightKeyUp = false;
        scriptPlayer.leftKeyDown = false;
        scriptPlayer.leftKeyUp = false;
        scriptPlayer.rightKeyDown = false;
        scriptPlayer.rightKeyUp = false;
        scriptCamera.cameraSize = 5.79f;
        scriptEnemy.GameOver = false;
        scriptEnemy.Bonus = 0;
        scriptScore.ScoreHidden = 0;
        scriptScore.ScoreShown = 0;
        HideAndShow.ContinueAllowed = false;
        scriptEnemy.CurrentEnemyCollisions = 0;
        scriptEnemy.WillCollideWithEnemy = false;
        scriptLaser.ShowRedLaser = false;
        scriptLaser.HideRedLaser = true;
        scriptWave.WaveNumber = 1;
        scriptPickup.PickupsCollected = 0;
        scriptPickup.ShieldActive = false;
        HideAndShow.Top3Score = false;
        ColourFade.FadeColour = 0;
        scriptSpawns.FrontendShow = true;
    }

    public virtual void Main()
    {
    }
}
