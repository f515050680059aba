/*
 * Only two public static flags; instances add no state or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class HideAndShow : MonoBehaviour
{
	public static bool ContinueAllowed;
	public static bool Top3Score;
}
