/*
 * Persists a tip flag as 0 or 1 under the PlayerPrefs key TipStatus, with 1 when the key is
 * absent, and shows the matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipSettingControl : MonoBehaviour {

	public Sprite tipOn;
	public Sprite tipOff;
	public static int isTipOn;
	public Button tipBtn;

	void Awake() {
		if (PlayerPrefs.HasKey("TipStatus")) {
			isTipOn = PlayerPrefs.GetInt("TipStatus");
		} else {
			isTipOn = 1;
		}
		TipBtnImg ();
	}
	
	/// <summary>
	/// A stored value other than 0 or 1 is left unchanged and written back as it is, and the sprite
	/// is not updated.
	/// </summary>
	public void TipOnOff() {
		if (isTipOn == 1) {
			isTipOn = 0;
		} else if (isTipOn == 0) {
			isTipOn = 1;
		}
		TipBtnImg ();
		PlayerPrefs.SetInt("TipStatus", isTipOn);
	}
	
	public void TipBtnImg() {
		if (isTipOn == 1) {
			tipBtn.image.sprite = tipOn;
		} else if (isTipOn == 0) {
			tipBtn.image.sprite = tipOff;
		}
	}
}
