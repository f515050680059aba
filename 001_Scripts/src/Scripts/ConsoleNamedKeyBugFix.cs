/*
 * Every GUI pass draws an invisible, zero-size, empty text field named after the GameObject's hash
 * code.
 */
using UnityEngine;

public class ConsoleNamedKeyBugFix : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}

	void OnGUI () {

		string name = gameObject.GetHashCode().ToString();

		GUI.SetNextControlName(name);
		Rect position = new Rect(0,0,0,0);
		GUI.TextField(position,System.String.Empty,0);
	}
}
