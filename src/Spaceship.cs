using UnityEngine;

public class Spaceship : MonoBehaviour {

	public GameObject explosion;

	public void Explosion () {
		Instantiate (explosion, transform.position, transform.rotation);
	}
}
