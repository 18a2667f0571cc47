/*
 * Loads a level as a start pattern and an answer pattern, then judges each staged stick change
 * against them. RequestChangeFromStick counts how many sticks, with pending requests applied,
 * would differ from the start. Within the level's limit the requests are applied and the result is
 * checked; over the limit they are refused and a message is shown.
 */
using UnityEngine;

public class PatternGroupScr : MonoBehaviour, IPattern {

	public StickScr[] sticks;
	public ErrorMsgScr errorMsg;
	public GameObject panelError;

	string startPattern;
	string answerPattern;
	int maxChange;

	/// <summary>
	/// patternStr is the starting pattern and the answer, parted by a space: one character a stick,
	/// '1' Full and '0' Empty.
	/// </summary>
	public void InitPattern(string patternStr) {
		string[] patterns = patternStr.Split(' ');
		startPattern = patterns[0];
		answerPattern = patterns[1];
		// The limit is the number of differing positions: 1011111 and 1111011 differ at indices 1
		// and 4, so the limit is 2.
		maxChange = CountDifferent(startPattern, answerPattern);
		for (int i = 0; i < sticks.Length; i++) {
			sticks[i].SetState((StickScr.StickState)(startPattern[i] - '0'));
		}
		StickScr.SelectedStick = null;
	}

	public string GetCurrentPattern() {
		return GetPattern(false);
	}

	public int GetStickChange() {
		return CountDifferent(GetPattern(true), startPattern);
	}

	public void ApplyChange(bool allow) {
		foreach (StickScr stick in sticks) {
			if (stick.RequestChange)
				stick.ApplyChange(allow);
		}
	}

	public void RequestChangeFromStick() {
		// This is counted against the start, not the last state, so undoing a move frees its
		// changes again.
		bool allow = GetStickChange() <= maxChange;
		ApplyChange(allow);
		if (!allow) {
			errorMsg.SetErrorMsg("Only " + maxChange + " sticks may change!");
		} else if (GetCurrentPattern() == answerPattern) {
			GameObject.Find("Main Camera").GetComponent<MainScr>().OnLevelComplete();
		} else if (GetStickChange() == maxChange) {
			panelError.SetActive(true);
		}
	}

	string GetPattern(bool withRequest) {
		string pattern = string.Empty;
		foreach (StickScr stick in sticks) {
			pattern += (int)(withRequest && stick.RequestChange ? stick.RequestState : stick.State);
		}
		return pattern;
	}

	static int CountDifferent(string pattern, string other) {
		int count = 0;
		for (int i = 0; i < pattern.Length; i++) {
			if (pattern[i] != other[i])
				count++;
		}
		return count;
	}
}
