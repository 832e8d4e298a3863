/*
 * Moves the highlight between To_naninani and back_to_mugen each frame from the axes: up selects
 * To_naninani, down selects back_to_mugen, and horizontal input only logs.
 */
using UnityEngine;

public class To_mugen : MonoBehaviour {
		
	// Update is called once per frame
	void Update () {		
		float x = Input.GetAxis ("Horizontal");
		float y = Input.GetAxis ("Vertical");
		
		// Vertical is tested first, so a diagonal with any upward or downward tilt never reaches
		// the horizontal branches.
		if (y>0) {
			Debug.Log ("ue");		
			FindObjectOfType<To_naninani> ().sentaku ();	
			FindObjectOfType<back_to_mugen>().nosentaku();
		} else if (y<0) {
			Debug.Log ("shita");		
			FindObjectOfType<To_naninani>().nosentaku();	
			FindObjectOfType<back_to_mugen>().sentaku();
		} else if (x>0) {
			Debug.Log ("migi");		

			
		} else if (x<0) {
			Debug.Log ("hidari");		
			
		}		
	}
	public void destroy(){
		Debug.Log ("destroy");
		
		
		Destroy(gameObject);
	}
}
