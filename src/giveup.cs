/*
 * Menu entry that starts grey and unselected; sentaku whitens and selects it, playing sound 1 only
 * on a change, and nosentaku greys it. While it is selected, Jump starts kettei, which plays sound
 * 3, flashes the sprite twice, stops the background music and loads the title scene.
 */
using UnityEngine;
using System.Collections;

public class giveup : MonoBehaviour {
	private bool selected ;
		// Use this for initialization
	void Start () {		
	renderer.material.color =new Color(0.5f,0.5f,0.5f,1.0f);
		selected = false;
	}
		// Update is called once per frame
	
	void Update () {		
		
		if(selected&& Input.GetButtonDown("Jump")){
			Debug.Log ("giveup");			
			// Cleared first, so another Jump during the flash is ignored.
			selected = false;
			StartCoroutine("kettei");

			}
		}
	
	IEnumerator kettei()
	{
		SoundManager.Instance.PlaySE(3);
		
		int i = 1;			
		while (i < 3) {
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			yield return new WaitForSeconds (0.1f);
			renderer.material.color = new Color(1f, 1f, 1f, 1.0f);
			yield return new WaitForSeconds (0.1f);	
			i++;
		}
		SoundManager.Instance.StopBGM();

		Application.LoadLevel ("title");


	}
	public void sentaku(){
		if(!selected){
			SoundManager.Instance.PlaySE(1);
		}		
		renderer.material.color = new Color(1f, 1f, 1f, 1.0f);
		selected = true;

	}
	public void nosentaku(){
		renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		selected = false;
		
	}
}
