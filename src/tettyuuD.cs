using UnityEngine;

public class tettyuuD : MonoBehaviour {

	// Use this for initialization
	Spaceship spaceship;
	public GameObject mini;
	void Start () {
		spaceship = GetComponent<Spaceship> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// On a Crate hit, explode, leave a mini object at this spot, then remove itself.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Crate") {
			spaceship.Explosion();
			Instantiate(mini,transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
}
