/*
 * Confirming this entry plays sound 3, spawns the umetake prefab at (0, 0.2), then removes the
 * mugen_umetake menu and itself.
 */
using UnityEngine;

public class To_higan_mugen : MonoBehaviour {
	public GameObject umetake;
	void Start()
	{		
	}
	
	public void sentaku(){
		kettei();
	}
	public void kettei()
	{	
		SoundManager.Instance.PlaySE(3);		
		Instantiate(umetake,new Vector2(0, 0.2f),transform.rotation);	
		FindObjectOfType<mugen_umetake>().destroy ();		
		Destroy (gameObject);
	}
	public void destroy(){		
		Destroy(gameObject);
	}
}
