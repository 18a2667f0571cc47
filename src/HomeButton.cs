using UnityEngine;

public class HomeButton : MonoBehaviour {


	/// <summary>
	/// Fires on release after a press here, even off the object.
	/// </summary>
	void OnMouseUp() {
		MusicClick.instance.ClickSound();
		GameObject.Find("Main Camera").GetComponent<MainScr>().BacktoHome();
	}
}
