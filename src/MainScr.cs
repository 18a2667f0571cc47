/*
 * Holds the level list and the current index. Start shows the stored hint count, and PlayAgain2
 * hides the home panel and loads the current level. OnLevelComplete moves on to the next level or,
 * after the last, returns to the first and shows panelEndSlot.
 */
using UnityEngine;

public class MainScr : MonoBehaviour {

	public GameObject panelHome;
	public GameObject panelEndSlot;
	public TextMesh textNumberHelp;
	public PatternGroupScr patternGroup;

	// Seven-segment digits, segments a to g; each level is solved by moving one stick.
	string[] levels = {
		"1011111 1111011", // 6 to 9
		"1101101 1111001", // 2 to 3
		"1111001 1011011", // 3 to 5
	};
	int currentLevel = 0;

	void Start () {
		OnShareComplete();
	}

	public void PlayAgain2() {
		panelHome.SetActive(false);
		patternGroup.InitPattern(levels[currentLevel]);
	}

	public void BacktoHome() {
		panelHome.SetActive(true);
	}

	public void BacktoHome2() {
		BacktoHome();
	}

	public void OnShareComplete() {
		textNumberHelp.text = Global.Setting.NumberHelp.ToString();
	}

	public void OnLevelComplete() {
		currentLevel++;
		if (currentLevel < levels.Length) {
			patternGroup.InitPattern(levels[currentLevel]);
		} else {
			currentLevel = 0;
			panelEndSlot.SetActive(true);
		}
	}
}
