using UnityEngine;

public class mugen_VS : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		float x = Input.GetAxis ("Horizontal");
		float y = Input.GetAxis ("Vertical");

		// Up is endless, right VS and down back; left is only logged.
		if (y>0) {
			Debug.Log ("ue");
			FindObjectOfType<to_umetakeM> ().sentaku ();
			FindObjectOfType<to_VS>().nosentaku();
			FindObjectOfType<back_to_1>().nosentaku();
		} else if (y<0) {
			Debug.Log ("shita");
			FindObjectOfType<to_umetakeM>().nosentaku();
			FindObjectOfType<to_VS>().nosentaku();
			FindObjectOfType<back_to_1>().sentaku();
		} else if (x>0) {
			Debug.Log ("migi");
			FindObjectOfType<to_umetakeM>().nosentaku();
			FindObjectOfType<to_VS>().sentaku();
			FindObjectOfType<back_to_1>().nosentaku();
		} else if (x<0) {
			Debug.Log ("hidari");
		}
	}

	public void destroy(){
		Debug.Log ("destroy");
		Destroy(gameObject);
	}
}
