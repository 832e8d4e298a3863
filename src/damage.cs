/*
 * While on_damage is false, entering a trigger tagged ground calls Spaceship.Explosion and starts
 * a one-second damage phase. The object jumps to (-1, 0), is nudged up once, and blinks until
 * WaitForIt clears on_damage and restores full opacity.
 */
using UnityEngine;
using System.Collections;

public class damage : MonoBehaviour {
	private Spaceship spaceship;	
	public bool on_damage;
	private SpriteRenderer renderer;
	// Use this for initialization
	void Start () {			
		renderer=gameObject.GetComponent<SpriteRenderer>();
		spaceship=GetComponent<Spaceship>();
	}
	
	// Update is called once per frame
	void Update () {		
		if(on_damage){
			// Alpha follows |sin(10t)|, so it goes from 1 down to 0 and back about every 0.31 s.
			float alfa =Mathf.Abs(Mathf.Sin(Time.time*10));
			renderer.color = new Color(1f,1f,1f,alfa);
		}
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{	
		if (on_damage==false){
			if (col.gameObject.tag=="ground"){
				spaceship.Explosion(); 
				OnDamageEffect();
			}
		}
	}	
	
	void OnDamageEffect(){
		on_damage=true;
		transform.position = new Vector2(-1,0);	
		
		StartCoroutine("WaitForIt");
		
	}	

	IEnumerator WaitForIt() {	
		
		// The nudge is one frame's worth, e.g. 60 × 1/60 = 1 unit at 60 fps.
		float speed = 60 * Time.deltaTime;	
		transform.Translate(Vector2.up * speed);		
		yield return new WaitForSeconds(1f);
		on_damage=false;
		renderer.color = new Color(1f, 1f, 1f, 1f);


	}
}
