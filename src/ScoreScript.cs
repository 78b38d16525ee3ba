/*
 * Keeps the match and miss counts in static fields, so they survive scene loads. The counts are
 * shown on UI text and icons. Start keeps the first instance alive across scenes and destroys
 * later copies.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour {

    public static ScoreScript instance;
    public static float genMatch;
    public static float genMiss;
    public Text genMatchText;
    public Text genMissText;

    public Image matchImage;
    public Image missImage;

    // Use this for initialization
    void Start () {
        if (instance == null) {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }

       else if (instance != this)
            Destroy(this.gameObject);

        matchImage.enabled = false;
        missImage.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    public void ShowScore() {
        // Concatenating with an empty string turns the float into text, so a count of 3 displays
        // as "3".
        genMatchText.text = genMatch + ""; 
        genMissText.text = genMiss + ""; 
        matchImage.enabled = true;
        missImage.enabled = true;
    }

    public void ResetScore() {
        genMatch = 0;
        genMiss = 0;
        genMatchText.text = "";
        genMissText.text = "";
        matchImage.enabled = false;
        missImage.enabled = false;
    }

    /// <summary>
    /// Unlike ResetScore, this only clears the display and keeps genMatch and genMiss.
    /// </summary>
    public void HideScore() {
        genMatchText.text = "";
        genMissText.text = "";
        matchImage.enabled = false;
        missImage.enabled = false;
    }
}
