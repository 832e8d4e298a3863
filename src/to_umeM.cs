/*
 * Button that starts gray and unselected. After sentaku selects it, a Jump press clears the flag
 * and flashes the tint twice. It then loads the scene named by ume.
 */
using UnityEngine;
using System.Collections;

public class to_umeM : MonoBehaviour
{
    private bool selected;
    /// <summary>
    /// Scene name handed to Application.LoadLevel after the flash.
    /// </summary>
    public string ume;
	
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
                selected = false;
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
        // The load waits for the two 0.2-second flash cycles.
        Application.LoadLevel(ume);
	}
	
	public void nosentaku()
	{
		renderer.material.color = new Color(0.5f,0.5f,0.5f,1.0f);
        selected = false;
    }
    public void sentaku()
    {
        if (selected == false)
		{
			SoundManager.Instance.PlaySE (1);
		}
		renderer.material.color = new Color(1.0f,1.0f,1.0f,1.0f);
        selected = true;
    }
}
