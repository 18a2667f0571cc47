using UnityEngine;

public class ClosePanelEndSlot : MonoBehaviour {

	public GameObject panelEndSlot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires only when press and release land on this collider.
	/// </summary>
	void OnMouseUpAsButton() {
		MusicClick.instance.ClickSound();
		// Needs an object named "Main Camera" carrying MainScr, and an assigned panel.
		GameObject.Find("Main Camera").GetComponent<MainScr>().BacktoHome();
		panelEndSlot.SetActive(false);
	}
}
