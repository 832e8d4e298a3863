/*
 * Plays one of four background tracks chosen by inspector flags, sets the frame rate on wake, and
 * darkens the material when Finish is called.
 */
using UnityEngine;




public class haikei : MonoBehaviour {

	public bool ume;
	public bool take;
	public bool matsu;
	public bool higan;
	public int fps = 60;


	void Start () {


		// Flags are checked in order, so the first true one wins; with none set, no music plays.
		if(ume){

			SoundManager.Instance.PlayBGM(0);
		}else if(take){

			SoundManager.Instance.PlayBGM(1);

		}else if(matsu){

			SoundManager.Instance.PlayBGM(2);

		}else if(higan){

			SoundManager.Instance.PlayBGM(3);

		}
	}

	void Awake(){

		Application.targetFrameRate = fps;

	}



	public void Finish(){

			//ここで背景の色を変更しています
		renderer.material.color = new Color(0.3f,0.3f,0.3f,1);
	}
}
