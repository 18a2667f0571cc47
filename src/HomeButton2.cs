using UnityEngine;

public class HomeButton2 : MonoBehaviour {

	/// <summary>
	/// Plays the click sound, then calls MainScr.BacktoHome2 on release.
	/// </summary>
	void OnMouseUp() {
		MusicClick.instance.ClickSound();
		GameObject.Find("Main Camera").GetComponent<MainScr>().BacktoHome2();
	}
}
