using UnityEngine;

public class ButtonScr : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls this only when press and release both land on this collider.
	/// </summary>
	void OnMouseUpAsButton() {
		// Finds the camera by name on every tap, so renaming it breaks this.
		GameObject.Find("Main Camera").GetComponent<MainScr>().PlayAgain2();
	}
}
