using UnityEngine;

public class Call_tyudan : MonoBehaviour {

	/// <summary>
	/// The pause menu, holding saikaiVS and giveup.
	/// </summary>
	public GameObject A;
	private GameObject menu;

	// Update is called once per frame
	void Update () {
		if (menu == null) {
			if (Input.GetButtonDown ("Cancel")) {
				menu = Instantiate (A, new Vector2 (0, 0.2f), transform.rotation) as GameObject;
				FindObjectOfType<scoreG> ().tyudan ();
			}
		} else {
			float y = Input.GetAxis ("Vertical");
			if (y>0) {
				Debug.Log ("ue");
				FindObjectOfType<saikaiVS> ().sentaku ();
				FindObjectOfType<giveup> ().nosentaku ();
			} else if (y<0) {
				Debug.Log ("shita");
				FindObjectOfType<saikaiVS> ().nosentaku ();
				FindObjectOfType<giveup> ().sentaku ();
			}
		}
	}

	public void A_off () {
		Destroy (menu);
	}
}
