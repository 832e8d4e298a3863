using UnityEngine;

public class mugen_umetake : MonoBehaviour {

	public GameObject sankaku;

	// Use this for initialization
	void Start () {
		Instantiate (sankaku, transform.position, transform.rotation);
	}

	// Update is called once per frame
	void Update () {
		float x = Input.GetAxis ("Horizontal");
		float y = Input.GetAxis ("Vertical");

		// Up selects take, down back, right matsu and left ume; a full push sideways opens higan.
		if (y>0) {
			Debug.Log ("ue");
			FindObjectOfType<to_takeM> ().sentaku ();
			FindObjectOfType<to_matsuM>().nosentaku();
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2>().nosentaku();
		} else if (y<0) {
			Debug.Log ("shita");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().nosentaku();
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2>().sentaku();
		} else if (x>0) {
			Debug.Log ("migi");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().sentaku();
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2>().nosentaku();
			if(GameObject.Find ("sankaku(Clone)")!=null){
				if (x>0.9f) {
					FindObjectOfType<To_higan_mugen>().sentaku ();
				}
			}
		} else if (x<0) {
			Debug.Log ("hidari");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().nosentaku();
			FindObjectOfType<to_umeM>().sentaku();
			FindObjectOfType<back_to_2>().nosentaku();
			if(GameObject.Find ("sankaku(Clone)")!=null){
				if (x<-0.9f) {
					FindObjectOfType<To_higan_mugen>().sentaku ();
				}
			}
		}
	}

	public void destroy(){
		Debug.Log ("destroy");
		if (GameObject.Find ("sankaku(Clone)") != null) {
			FindObjectOfType<To_higan_mugen> ().destroy ();
		}
		Destroy (gameObject);
	}
}
