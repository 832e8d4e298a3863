/*
 * Spawns players on alternating sides. boom arms a turn and instantiates change. spawn then places
 * player at (-5,5) or playerB at (5,5) depending on Black, flips Black and tells KillzoneVS the
 * new side. saikai respawns without flipping Black or touching Boom.
 */
using UnityEngine;

public class spawn_player : MonoBehaviour {

	public bool Black;
	private bool Boom;
	public bool Spawn;
	public GameObject player;
	public GameObject playerB;
	public GameObject change;
	public bool Red;
	
	private void Start () {		
	}
	
	private void update () {
	}

	public void spawn () {
		Debug.Log("spawn");
		// Once spawnP sets Spawn, spawn does nothing. Otherwise Boom is cleared on every call, so
		// a second spawn without a new boom spawns nothing.
		if(Spawn == false){
		if(Boom == true){
			Debug.Log("SPAWN");
		if(Black == false ){
			Instantiate(player,new Vector2(-5.0f,5.0f), transform.rotation);
			Black = true;
			FindObjectOfType<KillzoneVS>().Black();
			Sound_on();
			Debug.Log ("notB");
		}
		else{
			Instantiate(playerB,new Vector2(5.0f,5.0f), transform.rotation);
				Black = false;
				FindObjectOfType<KillzoneVS>().White();
				Sound_on();
				Debug.Log ("B");
			}
		}
		Boom = false;
		}
		Debug.Log("turnend");
	}	

	/// <summary>
	/// Sound effect 6 plays at most once per Red_coin call, because Red is cleared here.
	/// </summary>
	void Sound_on(){
		if(Red == true){
			SoundManager.Instance.PlaySE(6);
			Red = false;
		}
	}
	
	public void boom () {
		Boom = true;
		Debug.Log("boom");
		Instantiate(change,new Vector2(0.0f,4.0f), transform.rotation);		
	}

	public void Red_coin () {
		Red = true;
		Debug.Log("red");
	}

	public void spawnP () {
		Spawn = true;
		Debug.Log("player_spawn");
	}

	public void saikai(){
			if(Black == false ){
				Instantiate(player,new Vector2(-5.0f,5.0f), transform.rotation);
				FindObjectOfType<KillzoneVS>().Black();
				Sound_on();
				Debug.Log ("notB");
			}
			else{
				Instantiate(playerB,new Vector2(5.0f,5.0f), transform.rotation);
				FindObjectOfType<KillzoneVS>().White();
				Sound_on();
				Debug.Log ("B");
			}
	}
}
