/*
 * Menu button that starts selected. A Jump press plays sound effects 4 and 3 and flashes the tint
 * twice over 0.4 seconds. It then calls mugen_other.destroy and instantiates the menu prefab at
 * (0, 0.2). sentaku and nosentaku set the white or gray tint and the flag Update reads.
 */
using UnityEngine;
using System.Collections;

public class to_2 : MonoBehaviour
{
    public GameObject menu;
    private bool selected;	
	
	void Start ()
	{
        selected = true;		
	}   
	
	void Update ()
	{
        if (selected)
        {
            if (Input.GetButtonDown("Jump"))
            {
                SoundManager.Instance.PlaySE(4);
                // Clearing selected here keeps Jump presses during the flash from starting another
                // coroutine.
                selected = false;
                StartCoroutine("kettei");
            }           
        }     
	}

    IEnumerator kettei()
    {		
        SoundManager.Instance.PlaySE(3);
        for (int i = 1; i < 3; i++)
        {
            renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
            yield return new WaitForSeconds(0.1f);
            renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            yield return new WaitForSeconds(0.1f);
        }
        FindObjectOfType<mugen_other>().destroy();
        Instantiate(menu, new Vector2(0.0f, 0.2f), transform.rotation);
    }

    public void nosentaku()
    {
        renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        selected = false;
    }
    public void sentaku()
    {
        // The sound plays only when moving from unselected, so selecting an already selected
        // button is silent.
        if (selected == false)
        {
            SoundManager.Instance.PlaySE(1);
        }
        renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        selected = true;
    }
}
