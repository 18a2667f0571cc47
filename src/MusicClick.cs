/*
 * Awake stores the newest component in a static field, and ClickSound plays the AudioSource on its
 * object.
 */
using UnityEngine;

public class MusicClick : MonoBehaviour {

	public static MusicClick instance;

	void Awake () {
		instance = this;
	}

	public void ClickSound() {
		GetComponent<AudioSource>().Play();
	}
}
