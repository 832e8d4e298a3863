using UnityEngine;

public class mugen_other : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		float x = Input.GetAxis ("Horizontal");
		float y = Input.GetAxis ("Vertical");

		// Up is start, left config, right ranking and down rule; the others are greyed.
		if (y>0) {
			Debug.Log ("ue");
			FindObjectOfType<to_2> ().sentaku ();
			FindObjectOfType<to_config>().nosentaku();
			FindObjectOfType<to_ranking>().nosentaku();
			FindObjectOfType<to_rule>().nosentaku();
		} else if (y<0) {
			Debug.Log ("shita");
			FindObjectOfType<to_2>().nosentaku();
			FindObjectOfType<to_config>().nosentaku();
			FindObjectOfType<to_ranking>().nosentaku();
			FindObjectOfType<to_rule>().sentaku();
		} else if (x>0) {
			Debug.Log ("migi");
			FindObjectOfType<to_2>().nosentaku();
			FindObjectOfType<to_config>().nosentaku();
			FindObjectOfType<to_ranking>().sentaku();
			FindObjectOfType<to_rule>().nosentaku();
		} else if (x<0) {
			Debug.Log ("hidari");
			FindObjectOfType<to_2>().nosentaku();
			FindObjectOfType<to_config>().sentaku();
			FindObjectOfType<to_ranking>().nosentaku();
			FindObjectOfType<to_rule>().nosentaku();
		}
	}

	public void destroy(){
		Debug.Log ("destroy");
		Destroy(gameObject);
	}
}
