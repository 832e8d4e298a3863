using UnityEngine;

public class player4A : MonoBehaviour {

	public GameObject shot;
	private bool shot_on;

	// Update is called once per frame
	void Update () {
		if (shot_on && Input.GetButtonDown ("Fire1")) {
			Instantiate (shot, transform.position, transform.rotation);
			shot_on = false;
			FindObjectOfType<gaugeVS> ().AddgaugeNow (0);
		}
	}

	public void shoton () {
		shot_on = true;
	}

	/// <summary>
	/// The shot burst: this player leaves, and spawn_player places the next one.
	/// </summary>
	public void boom () {
		Debug.Log ("player_boom");
		Destroy (gameObject);
	}
}
