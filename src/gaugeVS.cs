/*
 * Fills the gauge by one per frame up to gaugeMax and has iTween scale the gauge2 child's x to the
 * fill ratio. On the frame it reaches gaugeMax with spawned false, it calls Spawner, Spawner2 and
 * spawn_player, plays sound 8 and sets spawned. From 175 on, until Addlive sets live,
 * player4A.shoton is called whenever one of the three player objects is found.
 */
using UnityEngine;

public class gaugeVS : MonoBehaviour {
	
	private int timer = 1;
	private float gaugeNow;
	public float gaugeMax = 180;
	public float SpawnA = 180;
	public bool playerB;
	
	private Transform t ;
	private SpriteRenderer renderer;
	
	private bool live;
	private bool changeB;
	private bool spawned;
	// Use this for initialization
	void Start () {		
		t = transform.FindChild("gauge2");
	}
	
	// Update is called once per frame
	void Update () {		
		iTween.ScaleUpdate(t.gameObject, iTween.Hash("x", gaugeNow/gaugeMax, "time", 0.5f,"easetype","easeInOutQuad"));
		
		
		if(gaugeNow>=175 && !live){
			
			
			if(GameObject.Find ("player2B(Clone)")!=null){
				FindObjectOfType<player4A>().shoton();
				// Clearing spawned lets the spawn block run again, if the gauge is still below gaugeMax
				// when it does.
				spawned=false;
			}else if(GameObject.Find ("player2")!=null){
				FindObjectOfType<player4A>().shoton();
				spawned=false;
			}else if(GameObject.Find ("player2A(Clone)")!=null){
				FindObjectOfType<player4A>().shoton();
				spawned=false;
			}
		}
		if(gaugeNow<gaugeMax)
		{
			
			gaugeNow+=Time.deltaTime+timer;
			
			gaugeNow = Mathf.Floor(gaugeNow);
			// The clamp lands the crossing frame exactly on gaugeMax, e.g. 179 + 1 = 180, so the
			// spawn check fires on that frame. After that the outer test stays false until
			// AddgaugeNow resets the gauge.
			if(gaugeNow>gaugeMax -1)
			{
				gaugeNow= gaugeMax;
			}if(gaugeNow>=gaugeMax && !spawned){	
				
				
				FindObjectOfType<Spawner>().Spawn();
				FindObjectOfType<Spawner2>().Spawn();
				FindObjectOfType<spawn_player>().spawn();
				Debug.Log ("spawn");		
				SoundManager.Instance.PlaySE(8);
				spawned=true;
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
