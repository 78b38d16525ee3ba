/*
 * Fills an image bar in step with the playback of the AudioSource on the same object. The fill is
 * the elapsed fraction of the clip, so 15 seconds into a 60-second clip gives 0.25. The bar resets
 * to zero whenever nothing is playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Radial : MonoBehaviour {

    public Image imgBar;
    private float speed = 10f;
    private float currValue;
    public GameObject loadingText;
    public Text progText;

    private float currTime;
    private AudioSource audioSrc;
    
	// Use this for initialization
	void Start () {
        audioSrc = this.GetComponent<AudioSource>();
        print(audioSrc.clip.ToString());
        imgBar.color = new Color(0, 255, 0);
    }    
	
	// Update is called once per frame
	void Update () {
        if (audioSrc.isPlaying) {
            currValue = audioSrc.time / audioSrc.clip.length * 1;
            imgBar.fillAmount = currValue;
            print("CURRENT AUDIO TIME: " + currValue);
        }

        else {
            imgBar.fillAmount = 0; 
            print("Done"); }
	}
}
