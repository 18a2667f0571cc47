/*
 * Shows a message on the attached TextMesh, blinks it three times, then clears it; a new message
 * stops any running blink first.
 */
using UnityEngine;
using System.Collections;

public class ErrorMsgScr : MonoBehaviour {

	TextMesh textMesh;

	Color defaultColor;
	// Use this for initialization
	void Start () {
		textMesh = transform.GetComponent<TextMesh> ();
		// Saved so each blink restores the original color.
		defaultColor = textMesh.color;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetErrorMsg(string msg) {
		StopAnimation ();
		textMesh.text = msg;
		StartAnimation ();
	}

	void StartAnimation() {
		StartCoroutine ("AnimationCoroutine");
	}

	void StopAnimation() {
		StopCoroutine ("AnimationCoroutine");
		textMesh.text = string.Empty;
	}

	/// <summary>
	/// Three 0.2-second blinks plus a one-second hold means text clears after about 1.6 seconds.
	/// </summary>
	IEnumerator AnimationCoroutine() {
		for(int i=0;i<3;i++) {
			textMesh.color = Color.clear;
			yield return new WaitForSeconds(0.1f);
			
			textMesh.color = defaultColor;
			yield return new WaitForSeconds(0.1f);
		}
		
		yield return new WaitForSeconds(1.0f);
		
		textMesh.text = string.Empty;
	}
}
