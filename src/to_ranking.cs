/*
 * Button that starts gray and unselected. While it is selected, each Jump press plays sound
 * effects 4 and 3 and flashes the tint twice. Nothing else follows.
 */
using UnityEngine;
using System.Collections;

public class to_ranking : MonoBehaviour
{	
	private bool selected;
	
	void Start ()
	{
		renderer.material.color = new Color(0.5f,0.5f,0.5f,1.0f);
		selected = false;
	}
	
	void Update ()
	{
		if (selected)
		{
			if(Input.GetButtonDown("Jump"))
            {
                // The flag stays set, so repeated presses start overlapping flash coroutines.
                SoundManager.Instance.PlaySE(4);
                StartCoroutine("kettei");
			}
		}
	}
	
	IEnumerator kettei ()
	{
		SoundManager.Instance.PlaySE (3);
		for (int i=1; i<3; i++) 
		{
			renderer.material.color = new Color(0.5f,0.5f,0.5f,1.0f);
			yield return new WaitForSeconds(0.1f);
			renderer.material.color = new Color(1.0f,1.0f,1.0f,1.0f);
			yield return new WaitForSeconds(0.1f);
			
		}
	}
	
	public void nosentaku()
	{
		renderer.material.color = new Color(0.5f,0.5f,0.5f,1.0f);
		selected = false;
	}
	public void sentaku()
	{
		// The sound plays only on a change from unselected to selected.
		if (selected == false)
		{
			SoundManager.Instance.PlaySE (1);
		}
		renderer.material.color = new Color(1.0f,1.0f,1.0f,1.0f);
		selected = true;
	}
}
