using UnityEngine;

public class scoreG : MonoBehaviour {

	/// <summary>
	/// The stage's gauge behaviour (gauge or gaugeVS).
	/// </summary>
	public Behaviour gauge;

	/// <summary>
	/// Switches the gauge off for the pause, and on again the next time.
	/// </summary>
	public void tyudan () {
		gauge.enabled = !gauge.enabled;
		Debug.Log ("tyudan");
	}
}
