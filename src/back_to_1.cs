/*
 * Menu entry that starts grey and unselected; sentaku whitens and selects it, playing sound 1 only
 * if it was unselected, and nosentaku greys it. While it is selected, Jump plays sound 4 and
 * starts kettei, which plays sound 3, flashes the sprite, then removes mugen_VS and spawns the
 * menu prefab.
 */
using UnityEngine;
using System.Collections;

public class back_to_1 : MonoBehaviour {
	public GameObject menu;
	private bool selected ;
	// Use this for initialization
	void Start () {
		renderer.material.color =new Color(0.5f,0.5f,0.5f,1.0f);
		selected = false;
	}
	// Update is called once per frame
	
	void Update () {		
		

		if(selected&& Input.GetButtonDown("Jump")){	
			SoundManager.Instance.PlaySE(4);
			// Cleared before the coroutine starts, so another Jump during the flash does nothing.
			selected = false;
			StartCoroutine("kettei");		
		}
	}
	
	IEnumerator kettei()
	{
		SoundManager.Instance.PlaySE(3);
		
		int i = 1;			
		// i takes 1 and 2: two grey-white flashes of 0.2 s, about 0.4 s in all.
		while (i < 3) {
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			yield return new WaitForSeconds (0.1f);
			renderer.material.color = new Color(1f, 1f, 1f, 1.0f);
			yield return new WaitForSeconds (0.1f);	
			i++;
		}
		
		FindObjectOfType<mugen_VS>().destroy ();
		Instantiate (menu, new Vector2 (0,0.2f), transform.rotation);
		
	}
	public void nosentaku(){
		renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		selected = false;
	}
	public void sentaku()
	{
		if(!selected){
			SoundManager.Instance.PlaySE(1);


		}		

		renderer.material.color = new Color(1f , 1f, 1f, 1.0f);
		
		selected = true;
	}
}
