/*
 * Drives a three-song player screen: UI buttons play, pause, stop and step through three audio
 * clips on one AudioSource. The lyrics panel shows either a Yoruba text kept in this class or a
 * localized text loaded through the Localize component. CurrentSongStat sets the Yoruba title and
 * the next/previous button states for the current clip, and SwitchLangText flips between the two
 * text sets using the langSwitch flag. While audio plays, Update calls one DetColorCode method per
 * frame to rebuild the Yoruba lyric with the sung line wrapped in a yellow color tag. The
 * highlighting depends on hard-coded time windows in seconds and fixed character offsets into each
 * lyric string, so both must change together with the audio or the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RhymeScript : MonoBehaviour {
	/// <summary>
	/// The order clip1, clip2, clip3 is the playlist order used by NextSong, PrevSong and
	/// CurrentSongStat, and every method identifies the current song by comparing audioSrc.clip
	/// against these three fields.
	/// </summary>
	public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	/// <summary>
	/// Fetched in Start from the same GameObject; every other method reads it without a check, so
	/// Start must have run before any button callback or Update.
	/// </summary>
	private AudioSource audioSrc;
	public Text textTitle;
	public Button playBtn, nextBtn, prevBtn, stopBtn;
	public Sprite playImg, pauseImg;
	/// <summary>
	/// locTextTit and locTextBody receive the localized title and lyric through their Localize
	/// components, while locTextTitYor and locTextBodyYor receive the Yoruba title and lyric
	/// written by this class; for a known clip SwitchLangText activates one pair and hides the
	/// other.
	/// </summary>
	public Text locTextTit, locTextBody,locTextTitYor,locTextBodyYor;
	private Localize locScriptTit;
	private Localize locScriptBody;
	/// <summary>
	/// When false, the next SwitchLangText call shows the localized pair; when true, it shows the
	/// Yoruba pair. SwitchLangText inverts it after every call, so repeated calls alternate.
	/// </summary>
	private bool langSwitch;
	
// Song Yoruba Title and Lyric
	private string rhmtit1b = "káàbọ̀";
	private string rhmtit2b = "Ẹ kúu òwúrọ̀";
	private string rhmtit3b = "Adé kí gbogbo yín";
	/// <summary>
	/// The lyric bodies are never shown whole: DetColorCode1-3 and DetColorReset cut them into
	/// lines with Substring at fixed offsets counted in UTF-16 code units, not visible letters.
	/// Editing any lyric means recomputing those offsets, or Substring throws
	/// ArgumentOutOfRangeException when a range runs past the end.
	/// </summary>
	private string rhm1b="káàbọ̀.Ṣé dáadáa lo dé?A ti ń retí rẹ o.káàbọ̀.Ṣé dáadáa lo dé?A ti ń retí rẹ o.káàbọ̀.Ṣé dáadáa lo dé?";
	private string rhm2b="Ẹ kúu òwúrọ̀.Ẹ kúu òwúrọ̀.Ṣé dáadáa la jí?Ẹ kúu òwúrọ̀.Tílẹ́ bá ti mọ́ o.Ẹ kúu òwúrọ̀ làá kíni.Ṣé dáadáa la jí?Ẹ kúu òwúrọ̀.Ẹ kúu òwúrọ̀.Ẹ kúu òwúrọ̀.Ṣé dáadáa la jí?Ẹ kúu òwúrọ̀.";
	private string rhm3b="Adé ló ní n kí gbogbo yín o.N ò sì kí gbogbo yín lọ́kọ̀ọ̀kan.Adé ló ní n kí gbogbo yín o.N ò sì kí gbogbo yín lọ́kọ̀ọ̀kan.Adé ló ní n kí gbogbo yín o.N ò sì kí gbogbo yín lọ́kọ̀ọ̀kan.";
		
	/// <summary>
	/// Caches the AudioSource, shows the title and button states for the clip assigned in the
	/// scene, and hides the localized pair. langSwitch is still false here, so the first
	/// SwitchLangText call switches to the localized text.
	/// </summary>
	void Start () {
		audioSrc = GetComponent<AudioSource>();
		// If the assigned clip is none of clip1-3, CurrentSongStat changes nothing and the buttons
		// keep their scene state.
		CurrentSongStat (audioSrc.clip);
		playBtn.image.sprite = playImg;
		stopBtn.interactable = true;
		BgSnd.instance.RhymeCtrl ();
		locScriptTit = locTextTit.gameObject.GetComponent<Localize> ();
		locScriptBody = locTextBody.gameObject.GetComponent<Localize> ();
		locTextTit.gameObject.SetActive (false);
		locTextBody.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Toggles pause and play on the current clip. Pausing keeps audioSrc.time, so Play resumes at
	/// the same point and the highlight picks up the matching time window again. The stop button is
	/// disabled while paused and re-enabled on resume.
	/// </summary>
	public void PlaySong() {
		if (audioSrc.isPlaying) {
			audioSrc.Pause();
			// The button shows pauseImg while the audio is paused and playImg while it plays.
			playBtn.image.sprite = pauseImg;
			stopBtn.interactable = false;
		} else {
			audioSrc.Play();
			playBtn.image.sprite = playImg;
			stopBtn.interactable = true;
		}
		
	}
	/// <summary>
	/// Stops playback, so the next Play starts the clip from the beginning, then redraws the Yoruba
	/// lyric with no line highlighted. The reset is needed because Update rebuilds the lyric only
	/// while audio is playing; without it the last yellow line would stay on screen.
	/// </summary>
	public void StopSong() {
		if (audioSrc.isPlaying) {
			audioSrc.Stop();
		}
		playBtn.image.sprite = playImg;
		DetColorReset (audioSrc.clip);
	}
	
	/// <summary>
	/// Steps forward through clip1, clip2, clip3. On clip3 the clip is left unchanged and Play
	/// restarts it; CurrentSongStat normally keeps the next button disabled there. Setting
	/// langSwitch to true makes SwitchLangText show the Yoruba pair for the new clip and then flip
	/// the flag to false, so the next language toggle shows the localized pair.
	/// </summary>
	public void NextSong() {
		if (audioSrc.isPlaying) {
			audioSrc.Stop ();
		}
		if (audioSrc.clip == clip1) {
			audioSrc.clip = clip2;
		} else if (audioSrc.clip == clip2) {
			audioSrc.clip = clip3;
		} 
		
		audioSrc.Play ();
		CurrentSongStat (audioSrc.clip);
		langSwitch = true;
		SwitchLangText ();
		playBtn.image.sprite = playImg;
		stopBtn.interactable = true;
	}
	/// <summary>
	/// Mirror of NextSong going backward: clip3 to clip2 to clip1. On clip1 the clip stays and is
	/// restarted, and prevBtn is normally disabled there by CurrentSongStat.
	/// </summary>
	public void PrevSong() {
		
		if (audioSrc.isPlaying) {
			audioSrc.Stop ();
		}
		if (audioSrc.clip == clip3) {
			audioSrc.clip = clip2;
		} else if (audioSrc.clip == clip2) {
			audioSrc.clip = clip1;
		}
		
		audioSrc.Play ();
		CurrentSongStat (audioSrc.clip);
		langSwitch = true;
		SwitchLangText ();
		playBtn.image.sprite = playImg;
		stopBtn.interactable = true;
	}
	/// <summary>
	/// Loads the menu scene by name, so the name must match a scene included in the build settings
	/// or Unity cannot load it.
	/// </summary>
	public void GoMenu(){
		SceneManager.LoadScene ("SceneMenu");
		
	}
	/// <summary>
	/// Writes only the Yoruba title; the Yoruba body comes from DetColorCode1-3 while playing or
	/// from DetColorReset on stop. The button states close off the ends of the list: prev is off on
	/// clip1, next is off on clip3, and both are on for clip2. A clip matching none of the three
	/// leaves everything unchanged.
	/// </summary>
	void CurrentSongStat (AudioClip clip){
		if (clip == clip1) {
			locTextTitYor.text=rhmtit1b;
			nextBtn.interactable = true;
			prevBtn.interactable = false;
		} else if (clip == clip2) {
			locTextTitYor.text=rhmtit2b;
			nextBtn.interactable = true;
			prevBtn.interactable = true;
		} else if (clip == clip3) {
			locTextTitYor.text=rhmtit3b;
			nextBtn.interactable = false;
			prevBtn.interactable = true;
		} 
	}
	/// <summary>
	/// Shows one language pair for the current clip depending on langSwitch, then inverts the flag.
	/// The three clip blocks are separate ifs, but the clip equals at most one of clip1-3, so at
	/// most one block runs; for an unknown clip only the flag flips.
	/// </summary>
	public void SwitchLangText(){
		if (!langSwitch && audioSrc.clip == clip1) {
			locTextTitYor.gameObject.SetActive (false);
			locTextBodyYor.gameObject.SetActive (false);
			locTextTit.gameObject.SetActive (true);
			locTextBody.gameObject.SetActive (true);
			// Localize.localizationKey is static and shared by every Localize component, so the
			// key must be set right before each UpdateLocale call: the title key is set and
			// applied first, then overwritten by the body key before the body updates.
			locScriptTit = locTextTit.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhmtit1";
			locScriptTit.UpdateLocale ();
			locScriptBody = locTextBody.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhm1";
			locScriptBody.UpdateLocale ();
		} else if (langSwitch && audioSrc.clip == clip1) {
			locTextTitYor.gameObject.SetActive (true);
			locTextBodyYor.gameObject.SetActive (true);
			locTextTit.gameObject.SetActive (false);
			locTextBody.gameObject.SetActive (false);
		}
		
		if (!langSwitch && audioSrc.clip == clip2) {
			locTextTitYor.gameObject.SetActive (false);
			locTextBodyYor.gameObject.SetActive (false);
			locTextTit.gameObject.SetActive (true);
			locTextBody.gameObject.SetActive (true);
			locScriptTit = locTextTit.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhmtit2";
			locScriptTit.UpdateLocale ();
			locScriptBody = locTextBody.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhm2";
			locScriptBody.UpdateLocale ();
		} else if (langSwitch && audioSrc.clip == clip2) {
			locTextTitYor.gameObject.SetActive (true);
			locTextBodyYor.gameObject.SetActive (true);
			locTextTit.gameObject.SetActive (false);
			locTextBody.gameObject.SetActive (false);
		}
		
		if (!langSwitch && audioSrc.clip == clip3) {
			locTextTitYor.gameObject.SetActive (false);
			locTextBodyYor.gameObject.SetActive (false);
			locTextTit.gameObject.SetActive (true);
			locTextBody.gameObject.SetActive (true);
			locScriptTit = locTextTit.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhmtit3";
			locScriptTit.UpdateLocale ();
			locScriptBody = locTextBody.gameObject.GetComponent<Localize> ();
			Localize.localizationKey = "rhm3";
			locScriptBody.UpdateLocale ();
		} else if (langSwitch && audioSrc.clip == clip3) {
			locTextTitYor.gameObject.SetActive (true);
			locTextBodyYor.gameObject.SetActive (true);
			locTextTit.gameObject.SetActive (false);
			locTextBody.gameObject.SetActive (false);
		}
		
		// Inverted after the display change. For example, NextSong sets true, this call shows the
		// Yoruba pair and leaves false, and the next call from the language button then shows the
		// localized pair.
		langSwitch = !langSwitch;
		
	}
	
	
	/// <summary>
	/// Runs every frame, but only rebuilds the lyric while audio is playing, so paused or stopped
	/// audio keeps whatever text was last written.
	/// </summary>
	void Update () {

		if (audioSrc.isPlaying && audioSrc.clip == clip1) {
			DetColorCode1 ();
		} 
		if (audioSrc.isPlaying && audioSrc.clip == clip2) {
			DetColorCode2 ();
		} 
		if (audioSrc.isPlaying && audioSrc.clip == clip3) {
			DetColorCode3 ();
		}
	}
	
	
	/// <summary>
	/// Builds the clip1 lyric as eight lines, each a slice of rhm1b that starts where the previous
	/// one ended: 0+7=7, 7+16=23, 23+17=40, on up to 87+16=103. Each line has five time windows,
	/// one per repeat in the recording. Lower bounds are exclusive and upper bounds inclusive. At
	/// 20.5 s the first test fails and the second matches (20.0, 20.0-22.0], so line two turns
	/// yellow; at 18.0 s nothing matches and the final else shows every line plain.
	/// </summary>
	void DetColorCode1(){
		string temptext1 = rhm1b.Substring(0,7);
		string temptext2 = rhm1b.Substring(7,16);
		string temptext3 = rhm1b.Substring(23,17);
		string temptext4 = rhm1b.Substring(40,7);
		string temptext5 = rhm1b.Substring(47,16);
		string temptext6 = rhm1b.Substring(63,17);
		string temptext7 = rhm1b.Substring(80,7);
		string temptext8 = rhm1b.Substring(87,16);
		// These windows are timed to the clip1 recording and must be re-timed if the audio file
		// changes.
		if ((audioSrc.time>2.3f && audioSrc.time<=3.5f) || (audioSrc.time>19.1f && audioSrc.time<=20.0f)||
			(audioSrc.time>35.9f && audioSrc.time<=37.0f)||(audioSrc.time>52.6f && audioSrc.time<=53.7f)
			||(audioSrc.time>69.5f && audioSrc.time<=70.6f)) {
		// The color tags are Unity rich-text markup and only render as color when rich text is
		// enabled on locTextBodyYor.
		locTextBodyYor.text="<color=yellow>"+temptext1+"</color>\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
			
		}
		else if((audioSrc.time>3.5f && audioSrc.time<=5.3f) || (audioSrc.time>20.0f && audioSrc.time<=22.0f)||
			(audioSrc.time>37.0f && audioSrc.time<=38.9f)||(audioSrc.time>53.7f && audioSrc.time<=55.7f)
			||(audioSrc.time>70.6f && audioSrc.time<=72.4f)) {
			locTextBodyYor.text=temptext1+"\n"
				+"<color=yellow>"+temptext2+"</color>\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}
		else if((audioSrc.time>5.3f && audioSrc.time<=7.1f) || (audioSrc.time>22.0f && audioSrc.time<=23.8f)||
			(audioSrc.time>38.9f && audioSrc.time<=40.7f)||(audioSrc.time>55.7f && audioSrc.time<=57.4f)
			||(audioSrc.time>72.4f && audioSrc.time<=74.3f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+"<color=yellow>"+temptext3+"</Color>\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}
		else if((audioSrc.time>7.1f && audioSrc.time<=8.3f) || (audioSrc.time>23.8f && audioSrc.time<=25.0f)||
			(audioSrc.time>40.7f && audioSrc.time<=41.8f)||(audioSrc.time>57.4f && audioSrc.time<=58.6f)
			||(audioSrc.time>74.3f && audioSrc.time<=75.4f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+"<color=yellow>"+temptext4+"</color>\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}
		else if((audioSrc.time>8.3f && audioSrc.time<=10.1f) || (audioSrc.time>25.0f && audioSrc.time<=26.8f)||
			(audioSrc.time>41.8f && audioSrc.time<=43.7f)||(audioSrc.time>58.6f && audioSrc.time<=60.5f)
			||(audioSrc.time>75.4f && audioSrc.time<=77.3f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+"<color=yellow>"+temptext5+"</color>\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}
		else if((audioSrc.time>10.1f && audioSrc.time<=11.9f) || (audioSrc.time>26.8f && audioSrc.time<=28.6f)||
			(audioSrc.time>43.7f && audioSrc.time<=45.4f)||(audioSrc.time>60.5f && audioSrc.time<=62.3f)
			||(audioSrc.time>77.3f && audioSrc.time<=79.0f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+"<color=yellow>"+temptext6+"</color>\n"
				+temptext7+"\n"
				+temptext8;
		}
		else if((audioSrc.time>11.9f && audioSrc.time<=13.1f) || (audioSrc.time>28.6f && audioSrc.time<=29.8f)||
			(audioSrc.time>45.4f && audioSrc.time<=46.6f)||(audioSrc.time>62.3f && audioSrc.time<=63.4f)
			||(audioSrc.time>79.0f && audioSrc.time<=80.2f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+"<color=yellow>"+temptext7+"</color>\n"
				+temptext8;
		}
		else if((audioSrc.time>13.1f && audioSrc.time<=17.0f) || (audioSrc.time>29.8f && audioSrc.time<=34.0f)||
			(audioSrc.time>46.6f && audioSrc.time<=50.0f)||(audioSrc.time>63.4f && audioSrc.time<=67.2f)
			||(audioSrc.time>80.2f && audioSrc.time<=83.0f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+"<color=yellow>"+temptext8+"</color>";
		}
		else {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}
	}
	/// <summary>
	/// Same approach for clip2 with twelve slices of rhm2b, starting at 0, 13, 26, 42 and so on up
	/// to 166, ending at 166+13=179. They are shown as nine lines: slices 1 and 2 share the first
	/// line, and slices 8, 9 and 10 share the seventh, joined by spaces. Highlighting is per slice,
	/// so on a shared line only the sung part turns yellow. Each slice has three windows, one per
	/// repetition.
	/// </summary>
	void DetColorCode2(){
		string temptext1 = rhm2b.Substring(0,13);
		string temptext2 = rhm2b.Substring(13,13);
		string temptext3 = rhm2b.Substring(26,16);
		string temptext4 = rhm2b.Substring(42,13);
		string temptext5 = rhm2b.Substring(55,18);
		string temptext6 = rhm2b.Substring(73,22);
		string temptext7 = rhm2b.Substring(95,16);
		string temptext8 = rhm2b.Substring(111,13);
		string temptext9 = rhm2b.Substring(124,13);
		string temptext10 = rhm2b.Substring(137,13);
		string temptext11 = rhm2b.Substring(150,16);
		string temptext12 = rhm2b.Substring(166,13);
		// Example: at 45.0 s this branch matches (43.3, 46.1], so slice 1 is yellow while slice 2
		// beside it on the same line stays plain.
		if ((audioSrc.time>5.6f && audioSrc.time<=8.5f) || (audioSrc.time>43.3f && audioSrc.time<=46.1f)
			||(audioSrc.time>80.8f && audioSrc.time<=83.7f)) {
			locTextBodyYor.text="<color=yellow>"+temptext1+"</color> "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
			
		}
		else if((audioSrc.time>8.5f && audioSrc.time<=11.4f) || (audioSrc.time>46.1f && audioSrc.time<=48.9f)
			||(audioSrc.time>83.7f && audioSrc.time<=86.4f)) {
			locTextBodyYor.text=temptext1+" <color=yellow>"+temptext2+"</color>\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>11.4f && audioSrc.time<=14.3f) || (audioSrc.time>48.9f && audioSrc.time<=51.9f)
			||(audioSrc.time>86.4f && audioSrc.time<=89.4f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+"<color=yellow>"+temptext3+"</Color>\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>14.3f && audioSrc.time<=17.2f) || (audioSrc.time>51.9f && audioSrc.time<=54.7f)
			||(audioSrc.time>89.4f && audioSrc.time<=92.3f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+"<color=yellow>"+temptext4+"</color>\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>17.2f && audioSrc.time<=19.4f) || (audioSrc.time>54.7f && audioSrc.time<=57.2f)
			||(audioSrc.time>92.3f && audioSrc.time<=94.7f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+"<color=yellow>"+temptext5+"</color>\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>19.4f && audioSrc.time<=23.0f) || (audioSrc.time>57.2f && audioSrc.time<=60.3f)
			||(audioSrc.time>94.7f && audioSrc.time<=98.0f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+"<color=yellow>"+temptext6+"</color>\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>23.0f && audioSrc.time<=25.9f) || (audioSrc.time>60.3f && audioSrc.time<=63.4f)
			||(audioSrc.time>98.0f && audioSrc.time<=101.0f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+"<color=yellow>"+temptext7+"</color>\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>25.9f && audioSrc.time<=28.7f) || (audioSrc.time>63.4f && audioSrc.time<=66.3f)
			||(audioSrc.time>101.0f && audioSrc.time<=103.8f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+"<color=yellow>"+temptext8+"</color> "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>28.7f && audioSrc.time<=31.5f) || (audioSrc.time>66.3f && audioSrc.time<=69.2f)
			||(audioSrc.time>103.8f && audioSrc.time<=106.8f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" <color=yellow>"+temptext9+"</color> "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>31.5f && audioSrc.time<=34.4f) || (audioSrc.time>69.2f && audioSrc.time<=72.0f)
			||(audioSrc.time>106.8f && audioSrc.time<=109.6f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" <color=yellow>"+temptext10+"</color>\n"
				+temptext11+"\n"
				+temptext12;
		}
		else if((audioSrc.time>34.4f && audioSrc.time<=37.5f) || (audioSrc.time>72f && audioSrc.time<=75f)
			||(audioSrc.time>109.6f && audioSrc.time<=112.4f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+"<color=yellow>"+temptext11+"</color>\n"
				+temptext12;
		}
		else if((audioSrc.time>37.5f && audioSrc.time<=41.0f) || (audioSrc.time>75.0f && audioSrc.time<=80.0f)
			||(audioSrc.time>112.4f && audioSrc.time<=116.9f)) {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+"<color=yellow>"+temptext12+"</color>";
		}
		else {
			locTextBodyYor.text=temptext1+" "+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8+" "+temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12;
		}
	}
	/// <summary>
	/// Clip3 version: six slices of rhm3b alternating 28 and 33 characters, starting at 0, 28, 61,
	/// 89, 122 and 150 and ending at 183, one slice per line and three windows each. Before 8.8 s
	/// and in gaps such as 39.5 s, the else branch shows all six lines plain.
	/// </summary>
	void DetColorCode3(){
		string temptext1 = rhm3b.Substring(0,28);
		string temptext2 = rhm3b.Substring(28,33);
		string temptext3 = rhm3b.Substring(61,28);
		string temptext4 = rhm3b.Substring(89,33);
		string temptext5 = rhm3b.Substring(122,28);
		string temptext6 = rhm3b.Substring(150,33);
		if ((audioSrc.time>8.8f && audioSrc.time<=13.6f) || (audioSrc.time>39.9f && audioSrc.time<=44.7f)
			||(audioSrc.time>71.2f && audioSrc.time<=75.9f)) {
			locTextBodyYor.text="<color=yellow>"+temptext1+"</color>\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6;
			
		}
		else if((audioSrc.time>13.6f && audioSrc.time<=18.5f) || (audioSrc.time>44.7f && audioSrc.time<=49.7f)
			||(audioSrc.time>75.9f && audioSrc.time<=80.8f)) {
			locTextBodyYor.text=temptext1+"\n"
				+"<color=yellow>"+temptext2+"</color>\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6;
		}
		else if((audioSrc.time>18.5f && audioSrc.time<=23.3f) || (audioSrc.time>49.7f && audioSrc.time<=54.5f)
			||(audioSrc.time>80.8f && audioSrc.time<=85.7f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+"<color=yellow>"+temptext3+"</Color>\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6;
		}
		else if((audioSrc.time>23.3f && audioSrc.time<=28.1f) || (audioSrc.time>54.5f && audioSrc.time<=59.2f)
			||(audioSrc.time>85.7f && audioSrc.time<=90.4f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+"<color=yellow>"+temptext4+"</color>\n"
				+temptext5+"\n"
				+temptext6;
		}
		else if((audioSrc.time>28.1f && audioSrc.time<=32.8f) || (audioSrc.time>59.2f && audioSrc.time<=63.9f)
			||(audioSrc.time>90.4f && audioSrc.time<=95.1f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+"<color=yellow>"+temptext5+"</color>\n"
				+temptext6;
		}
		else if((audioSrc.time>32.8f && audioSrc.time<=39.0f) || (audioSrc.time>63.9f && audioSrc.time<=70.0f)
			||(audioSrc.time>95.1f && audioSrc.time<=100.0f)) {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+"<color=yellow>"+temptext6+"</color>";
		}
		else {
			locTextBodyYor.text=temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6;
		}
	}
	/// <summary>
	/// Writes the plain lyric for the given clip using the same offsets and line layout as the else
	/// branches of DetColorCode1-3, so a stopped song looks like a gap between windows. All
	/// twenty-six slices are computed on every call, so an offset that no longer fits any one lyric
	/// throws here whichever clip stopped. A clip matching none of the three leaves the text
	/// unchanged.
	/// </summary>
	void DetColorReset(AudioClip clip){
		string temptext1 = rhm1b.Substring(0,7);
		string temptext2 = rhm1b.Substring(7,16);
		string temptext3 = rhm1b.Substring(23,17);
		string temptext4 = rhm1b.Substring(40,7);
		string temptext5 = rhm1b.Substring(47,16);
		string temptext6 = rhm1b.Substring(63,17);
		string temptext7 = rhm1b.Substring(80,7);
		string temptext8 = rhm1b.Substring(87,16);
		string temptext9 = rhm2b.Substring(0,13);
		string temptext10 = rhm2b.Substring(13,13);
		string temptext11 = rhm2b.Substring(26,16);
		string temptext12 = rhm2b.Substring(42,13);
		string temptext13 = rhm2b.Substring(55,18);
		string temptext14 = rhm2b.Substring(73,22);
		string temptext15 = rhm2b.Substring(95,16);
		string temptext16 = rhm2b.Substring(111,13);
		string temptext17 = rhm2b.Substring(124,13);
		string temptext18 = rhm2b.Substring(137,13);
		string temptext19 = rhm2b.Substring(150,16);
		string temptext20 = rhm2b.Substring(166,13);
		string temptext21 = rhm3b.Substring(0,28);
		string temptext22 = rhm3b.Substring(28,33);
		string temptext23 = rhm3b.Substring(61,28);
		string temptext24 = rhm3b.Substring(89,33);
		string temptext25 = rhm3b.Substring(122,28);
		string temptext26 = rhm3b.Substring(150,33);
		if(clip == clip1){
			locTextBodyYor.text = temptext1+"\n"
				+temptext2+"\n"
				+temptext3+"\n"
				+temptext4+"\n"
				+temptext5+"\n"
				+temptext6+"\n"
				+temptext7+"\n"
				+temptext8;
		}else if(clip == clip2){
			locTextBodyYor.text = temptext9+" "+temptext10+"\n"
				+temptext11+"\n"
				+temptext12+"\n"
				+temptext13+"\n"
				+temptext14+"\n"
				+temptext15+"\n"
				+temptext16+" "+temptext17+" "+temptext18+"\n"
				+temptext19+"\n"
				+temptext20;
		}else if(clip == clip3){
			locTextBodyYor.text = temptext21+"\n"
				+temptext22+"\n"
				+temptext23+"\n"
				+temptext24+"\n"
				+temptext25+"\n"
				+temptext26;
		}
	}
}
