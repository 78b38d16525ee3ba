/*
 * Keeps one background music player alive across scene loads, with a volume stored under the
 * PlayerPrefs key "MusicVolume" that defaults to 0.2. SoundOnOff toggles between 0.2 and 0, saves
 * the new value and updates the MusicSettings button image. RhymeCtrl silences the music without
 * saving.
 */
using UnityEngine;

public class BgSnd : MonoBehaviour {

	public static BgSnd instance = null;
	/// <summary>
	/// Static flag, so playback starts once per run even if later copies of this object are created
	/// and destroyed.
	/// </summary>
	private static bool bgSndPlaying;

	bool soundOnOff;
	AudioSource bgAudioSrc;

	public float soundVolume = 0.2f;

	void Awake(){	

		if (instance == null)
        {
            DontDestroyOnLoad (this.gameObject);

            instance = this;
        }
        else if (instance != this)
        {
            // Destroy is deferred, so the rest of Awake still runs on the duplicate; the static
            // flag keeps it from starting playback.
            Destroy(this.gameObject);
        }

		if (PlayerPrefs.HasKey("MusicVolume")) { 
            soundVolume = PlayerPrefs.GetFloat("MusicVolume");
        }
        else {
			soundVolume = 0.2f;
		}


		bgAudioSrc = GetComponent<AudioSource>();
		
		if(!bgSndPlaying)
		{
			bgAudioSrc.Play();
			bgAudioSrc.volume = soundVolume;
			bgSndPlaying = true;
		}

		soundOnOff = true;
	}

	public void SoundOnOff(){
		// Exact float comparisons; the toggle only works for values this script writes, 0.2 or 0.
		if(soundVolume == 0.2f){
			soundVolume = 0f;
			soundOnOff = false;
		}

		else if(soundVolume == 0f)
		{
			soundVolume = 0.2f;
			soundOnOff = true;
		}

		bgAudioSrc.volume = soundVolume;
		SoundBtnImg ();
		PlayerPrefs.SetFloat("MusicVolume", soundVolume);		

		print("Button pressed = " + soundVolume);
	}

	public void SoundBtnImg(){	

		if(soundVolume == 0.2f){	
			MusicSettings.instanceMusSet.MusOn ();
		}
		else if(soundVolume == 0f){
			MusicSettings.instanceMusSet.MusOff ();
		}
	}

	public void RhymeCtrl(){ //rhyme scenelerinde arkaya ses olmamasi icin..
		soundVolume = 0f;
		bgAudioSrc.volume = soundVolume;
	}
   
}
