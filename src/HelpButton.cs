/*
 * On click, spends one stored help use and opens the help panel, or opens the share-for-help panel
 * when none remain.
 */
using UnityEngine;

public class HelpButton : MonoBehaviour {

	public GameObject panelHelp;
	public GameObject panelShareHelp;
	public GameObject panelEndSlot;
	int currentNumber;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton() {
		currentNumber = Global.Setting.NumberHelp;
		MusicClick.instance.ClickSound();
		// Zero or negative counts fall through to the share panel.
		if(currentNumber > 0) {
			Global.Setting.SetNumberHelp(currentNumber - 1);
			GameObject.Find("Main Camera").GetComponent<MainScr>().OnShareComplete();
			panelHelp.SetActive(true);
		}else{
			panelShareHelp.SetActive(true);
		}
	}

	}
