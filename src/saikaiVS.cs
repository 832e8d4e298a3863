/*
 * Menu button that starts selected and plays sound effect 8 on Start. A Jump press flashes it
 * twice, then calls Call_tyudan.A_off and scoreG.tyudan. Other code moves the highlight through
 * sentaku and nosentaku, which set the tint and the flag that Update checks.
 */
using UnityEngine;
using System.Collections;

public class saikaiVS : MonoBehaviour
{
	private bool selected;
	public GameObject A;
	public GameObject B;
	
	void Start ()
	{		
		SoundManager.Instance.PlaySE (8);
		selected = true;		
	}   
	
	void Update ()
	{
		if (selected)
		{
			if (Input.GetButtonDown("Jump"))
            {
                // Clearing the flag first keeps further Jump presses from starting a second flash.
                selected = false;
                StartCoroutine("kettei");
            }           
		}     
	}
	
	IEnumerator kettei()
	{
		SoundManager.Instance.PlaySE(3);
		// i takes 1 and 2, giving two gray-then-white flashes of 0.2 seconds each, 0.4 seconds in
		// all.
		for (int i = 1; i < 3; i++) 
		{
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			yield return new WaitForSeconds(0.1f);
			renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			yield return new WaitForSeconds(0.1f);
		}
		FindObjectOfType<Call_tyudan>().A_off();	
		FindObjectOfType<scoreG>().tyudan();
	}
	
	public void nosentaku()
	{
		renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
		selected = false;
	}

    public void sentaku()
    {
		if (selected == false)
		{
			SoundManager.Instance.PlaySE (1);
		}
        renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		selected = true;
    }
}
