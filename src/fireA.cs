/*
 * Shot that plays sound 1 on spawn, moves right by spd/10 each frame and is removed about time
 * seconds after its first frame. Hitting Enemy or Wall calls spawn_player.boom, also calls
 * player4A.boom when a player object is found, and removes the shot after a tiny delay. Hitting
 * muteki plays sound 9, removes the shot and spawns go where it was.
 */
using UnityEngine;
using System.Collections;

public class fireA : MonoBehaviour {
	public GameObject go;
	public float spd = 0.2f;  
	public float time =1.0f;
	
	// Use this for initialization
	void Start () {
		SoundManager.Instance.PlaySE(1);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.right * (spd/10)); 
		Destroy(gameObject,time);
	}
	void OnTriggerEnter2D(Collider2D col)
	{	
		if (col.gameObject.tag=="Enemy"){
			FindObjectOfType<spawn_player>().boom();
			// The three names are tried in turn, and each one found leads to the same
			// player4A.boom call, so in effect this tests whether any of them exists.
			if(GameObject.Find ("player2B(Clone)")!=null){
				FindObjectOfType<player4A>().boom();
			}else if(GameObject.Find ("player2")!=null){
				FindObjectOfType<player4A>().boom();
			}else if(GameObject.Find ("player2A(Clone)")!=null){
				FindObjectOfType<player4A>().boom();
			}
			StartCoroutine("WaitForIt");
		}
		if (col.gameObject.tag=="Wall"){
			FindObjectOfType<spawn_player>().boom();
			if(GameObject.Find ("player2B(Clone)")!=null){
				FindObjectOfType<player4A>().boom();
			}else if(GameObject.Find ("player2")!=null){
				FindObjectOfType<player4A>().boom();
			}else if(GameObject.Find ("player2A(Clone)")!=null){
				FindObjectOfType<player4A>().boom();
			}
			
			StartCoroutine("WaitForIt");
		}
		if (col.gameObject.tag=="muteki"){
			SoundManager.Instance.PlaySE(9);	
			StartCoroutine("WaitForIt2");
			
		}	
	}
	
	IEnumerator WaitForIt() {		
		yield return new WaitForSeconds(0.00002f);	
		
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
