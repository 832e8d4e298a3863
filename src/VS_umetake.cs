/*
 * Drives a four-entry menu from the axes each frame: up selects to_takeM, down back_to_2_VS, right
 * to_matsuM and left to_umeM, each branch deselecting the other three. Start spawns the sankaku
 * prefab at this position. While an object named sankaku_VS(Clone) exists, a strong left or right
 * push also confirms To_higan_VS. destroy removes that To_higan_VS entry first, when it is
 * present, and then this menu.
 */
using UnityEngine;

public class VS_umetake : MonoBehaviour {

	public GameObject sankaku;
	// Use this for initialization
	void Start () {		
		Instantiate (sankaku, transform.position, transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
		float x = Input.GetAxis ("Horizontal");
		float y = Input.GetAxis ("Vertical");
		
		// Branches are tried in order, so on a diagonal the vertical choice wins.
		if (y>0) {
			Debug.Log ("ue");
			FindObjectOfType<to_takeM> ().sentaku ();
			FindObjectOfType<to_matsuM>().nosentaku();	
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2_VS>().nosentaku();
		} else if (y<0) {
			Debug.Log ("shita");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().nosentaku();	
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2_VS>().sentaku();
		} else if (x>0) {
			Debug.Log ("migi");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().sentaku();	
			FindObjectOfType<to_umeM>().nosentaku();
			FindObjectOfType<back_to_2_VS>().nosentaku();
			if(GameObject.Find ("sankaku_VS(Clone)")!=null){
				// Only a near-full push confirms: at x = 0.5 to_matsuM is just highlighted, at
				// 0.95 To_higan_VS is confirmed as well.
				if (x>0.9f) {
					FindObjectOfType<To_higan_VS>().sentaku ();					
				}
			
			}
		} else if (x<0) {
			Debug.Log ("hidari");
			FindObjectOfType<to_takeM>().nosentaku();
			FindObjectOfType<to_matsuM>().nosentaku();	
			FindObjectOfType<to_umeM>().sentaku();
			FindObjectOfType<back_to_2_VS>().nosentaku();
			if(GameObject.Find ("sankaku_VS(Clone)")!=null){
				if (x<-0.9f) {
					FindObjectOfType<To_higan_VS>().sentaku ();				
				}
				
			}
		}
	}
	
	public void destroy(){
		Debug.Log ("destroy");
		
		if (GameObject.Find ("sankaku_VS(Clone)") != null) {
			FindObjectOfType<To_higan_VS> ().destroy ();
		}
		Destroy (gameObject);
	}
}
