using UnityEngine;
using System.Collections;

public class goldrikishi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D col)
	{	
		// Only Obstacle contacts remove this object.
		if (col.gameObject.tag=="Obstacle"){
			
			StartCoroutine("WaitForIt");
		}
	}
	
	IEnumerator WaitForIt() {		
		// The short wait leaves the removal to the coroutine, about a frame after the contact.
		yield return new WaitForSeconds(0.00002f);	
		
		Debug.Log("hit");
		Destroy(gameObject);
		
	}
}
