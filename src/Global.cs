using UnityEngine;

public class Global {

	public class Setting {

		const string KeyNumberHelp = "NumberHelp";

		/// <summary>
		/// The hints left, 5 until a count is stored.
		/// </summary>
		public static int NumberHelp {
			get { return PlayerPrefs.GetInt(KeyNumberHelp, 5); }
		}

		public static void SetNumberHelp(int number) {
			PlayerPrefs.SetInt(KeyNumberHelp, number);
		}
	}
}
