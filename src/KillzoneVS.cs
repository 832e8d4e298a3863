using UnityEngine;

public class KillzoneVS : MonoBehaviour {

	/// <summary>
	/// True while the black side (player2A, on the left) is on turn.
	/// </summary>
	public bool black;

	public void Black () {
		black = true;
		Debug.Log ("Black");
	}

	public void White () {
		black = false;
		Debug.Log ("White");
	}
}
