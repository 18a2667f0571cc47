using UnityEngine;

public class ClosePanelHelp : MonoBehaviour {

	public GameObject panelHelp;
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
		// The panel must be assigned in the Inspector before any tap.
		panelHelp.SetActive(false);
	}
}
