using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the subtitle line of localizationKey into the Text on its own object. The lines come from
/// Resources/Localization.txt, one "key=line" a row; a row without "=" is a comment.
/// </summary>
public class Localize : MonoBehaviour {

	public static string localizationKey;
	static Dictionary<string, string> lines;

	public void UpdateLocale() {
		if (lines == null) {
			lines = new Dictionary<string, string>();
			foreach (string row in Resources.Load<TextAsset>("Localization").text.Split('\n')) {
				int split = row.IndexOf('=');
				if (split > 0) {
					lines[row.Substring(0, split)] = row.Substring(split + 1).TrimEnd('\r');
				}
			}
		}
		GetComponent<Text>().text = lines[localizationKey];
	}
}
