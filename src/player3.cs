using UnityEngine;

public class player3 : MonoBehaviour {

	public GameObject shot;
	private bool shot_on;

	// Update is called once per frame
	void Update () {
		if (shot_on && Input.GetButtonDown ("Fire1")) {
			Instantiate (shot, transform.position, transform.rotation);
			shot_on = false;
			FindObjectOfType<gauge> ().AddgaugeNow (0);
		}
	}

	/// <summary>
	/// Arms one shot; the gauge calls this while it is full.
	/// </summary>
	public void shoton () {
		shot_on = true;
	}
}
