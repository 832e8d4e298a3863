using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject enemy;

	/// <summary>
	/// Places a copy of enemy at this spawner's spot.
	/// </summary>
	public void Spawn () {
		Instantiate (enemy, transform.position, transform.rotation);
	}
}
