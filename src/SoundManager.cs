using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioClip[] BGM;
	public AudioClip[] SE;
	private AudioSource bgm;
	private AudioSource se;
	private static SoundManager instance;

	/// <summary>
	/// The one in the scene; looked up again once the old one was destroyed with its scene.
	/// </summary>
	public static SoundManager Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<SoundManager> ();
			}
			return instance;
		}
	}

	void Awake () {
		bgm = gameObject.AddComponent<AudioSource> ();
		bgm.loop = true;
		se = gameObject.AddComponent<AudioSource> ();
	}

	public void PlayBGM (int i) {
		bgm.clip = BGM[i];
		bgm.Play ();
	}

	public void StopBGM () {
		bgm.Stop ();
	}

	public void PlaySE (int i) {
		se.PlayOneShot (SE[i]);
	}
}
