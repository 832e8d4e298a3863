/*
 * Fills the gauge by one step per frame up to gaugeMax and has iTween scale the gauge2 child's x
 * to the fill ratio. At exactly half it spawns through Spawner, Spawner2 and, when spawn_P exists,
 * SpawnerP. From 175 on, player3.shoton is called every frame until Addlive sets live. AddgaugeNow
 * resets it to zero.
 */
using UnityEngine;

public class gauge : MonoBehaviour {
	
	private int timer=1;
	private float gaugeNow;
	private float gaugeMax=180;
	private bool live;	
	
	private Transform t;
	
	// Use this for initialization
	void Start () {		
		t = transform.FindChild("gauge2");			
	}
	
	// Update is called once per frame
	void Update () {	
		iTween.ScaleUpdate(t.gameObject, iTween.Hash("x", gaugeNow/gaugeMax, "time", 0.5f,"easetype","easeInOutQuad"));
		
		
		if(gaugeNow>=175){
			Debug.Log ("MAX");
			if(!live){
				Debug.Log ("MAX_on");
				FindObjectOfType<player3>().shoton();
			}
		}
		if(gaugeNow<gaugeMax)
		{
			
			// deltaTime is under 1 above 1 fps, so Floor leaves a gain of exactly 1: 89 + 0.016 +
			// 1 floors to 90, the half-way value.
			gaugeNow+=Time.deltaTime+timer;
			
			gaugeNow = Mathf.Floor(gaugeNow);
			if(gaugeNow>gaugeMax -1)
			{
				gaugeNow= gaugeMax;
			}
			if(gaugeNow==gaugeMax/2){
				Debug.Log ("harf");
				
				FindObjectOfType<Spawner>().Spawn();
				FindObjectOfType<Spawner2>().Spawn();
				if(GameObject.Find ("spawn_P")!=null){
					FindObjectOfType<SpawnerP>().Spawn();
				}
				
				SoundManager.Instance.PlaySE(8);
			}
			
		}
	}
	
	
	void SetMax(float value)
	{
		gaugeMax = value;
	}
	
	public void AddgaugeNow(int zero){
		gaugeNow=0;

	}

	public void Addlive(){
		
		live = true;

	}

	
}
