using UnityEngine;
using UnityEngine.UI;

public class MusicSettings : MonoBehaviour {

	public Sprite musOn;
	public Sprite musOff;
	public static MusicSettings instanceMusSet;
	public Button musBtn;

	/// <summary>
	/// BgSnd.SoundBtnImg shows the music state through this instance.
	/// </summary>
	void Awake() {
		instanceMusSet = this;
	}

	public void MusOn() {
		musBtn.image.sprite = musOn;
	}

	public void MusOff() {
		musBtn.image.sprite = musOff;
	}
}
