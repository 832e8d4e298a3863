using UnityEngine;
using System.Collections;

public class To_naninani : MonoBehaviour {
	/// <summary>
	/// Only the selected entry reacts to Jump.
	/// </summary>
	private bool selected ;
	private SpriteRenderer renderer;
	public string To_load;
	// Use this for initialization
	void Start () {
		selected=true;
		renderer=gameObject.GetComponent<SpriteRenderer>();
	}
	// Update is called once per frame
	
	void Update () {	
		
	
		// Confirming unselects the entry, so Jump again during the flash starts no second kettei.
		if(selected&& Input.GetButtonDown("Jump")){
		selected = false;
		StartCoroutine("kettei");

		}
	}
	
	IEnumerator kettei()
	{	SoundManager.Instance.PlaySE(3);
		int i = 1;			
		// Two passes of grey then white, each 0.1 s, so the level loads about 0.4 s after the
		// press.
		while (i < 3) {
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			yield return new WaitForSeconds (0.1f);
			renderer.material.color = new Color(1f, 1f, 1f, 1.0f);
			yield return new WaitForSeconds (0.1f);	
			i++;
		}
		Application.LoadLevel (To_load);
		
		
	}
	public void nosentaku(){
		Debug.Log ("nosentaku");
		renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		selected = false;
	}
	public void sentaku()
	{	Debug.Log ("sentaku");
		// The cursor sound plays only when the selection moves onto this entry, not on every frame
		// the stick is held.
		if(!selected){
			SoundManager.Instance.PlaySE(1);
		}		
		renderer.material.color = new Color(1f, 1f, 1f, 1.0f);
		selected = true;
	}
}
