using UnityEngine;

public class tettyuu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Removes itself on touching anything tagged Obstacle; other tags pass through.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Obstacle") {
			Destroy(gameObject);
		}
	}
}
