/*
 * Sends SetMax once at start and SetNow every frame to the gauge object.
 */
using UnityEngine;

public class gauge2 : MonoBehaviour {
	
	public GameObject gauge;
	
	void Start () {		
		this.gauge.SendMessage("SetMax");
	}
	
	void Update () {		
		this.gauge.SendMessage("SetNow");
	}
}
