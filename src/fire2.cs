/*
 * Shot that moves left. Hitting Enemy or Wall removes it after a tiny delay; hitting muteki plays
 * sound 9, removes it and spawns go at its position.
 */
using UnityEngine;
using System.Collections;

public class fire2 : MonoBehaviour {
	public GameObject go;
	public float spd = 0.2f;  
	public float time =1.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The step is per frame, not per second: spd 0.2 gives 0.02 units each frame.
		transform.Translate(Vector3.left * (spd/10)); 
		// The first of these calls already schedules removal about time seconds after the shot's
		// first frame.
		Destroy(gameObject,time);
	}
	void OnTriggerEnter2D(Collider2D col)
	{	
		if (col.gameObject.tag=="Enemy"){
			
			StartCoroutine("WaitForIt");
		}
		if (col.gameObject.tag=="Wall"){
			
			
			StartCoroutine("WaitForIt");
		}
		if (col.gameObject.tag=="muteki"){
			SoundManager.Instance.PlaySE(9);	
			StartCoroutine("WaitForIt2");
			
		}	
	}
	
	IEnumerator WaitForIt() {		
		yield return new WaitForSeconds(0.002f);	
		
		Debug.Log("hit");
		Destroy(gameObject);
		
	}
	IEnumerator WaitForIt2() {		
		
		
		Debug.Log("hit");
		Destroy(gameObject);
		// Destroy takes effect only at the end of the frame, so the position is still readable
		// here.
		Instantiate (go, transform.position ,transform.rotation);
		yield return new WaitForSeconds(0.00002f);	
		
	}
}
