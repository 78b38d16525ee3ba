/*
 * Shows the end-of-game summary once, in Awake. It copies the match and miss totals from
 * ScoreScript's texts and turns the match count into a set of visible remark objects. It then
 * hides the running score display and resets the saved game level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Xml.Serialization;

public class GameButtonScript8 : MonoBehaviour
{
    public Text finalMatchText;
    public Text finalMissText;
    public GameObject remarks;
    GameObject rmk1;
    GameObject rmk2;
    GameObject rmk3;
    GameObject rmk4;
    GameObject rmk5;
    // Use this for initialization
    void Awake()
    {
        // The first five children of remarks are taken by index, so their hierarchy order decides
        // which remark is which.
        rmk1 = remarks.transform.GetChild(0).gameObject;
        rmk2 = remarks.transform.GetChild(1).gameObject;
        rmk3 = remarks.transform.GetChild(2).gameObject;
        rmk4 = remarks.transform.GetChild(3).gameObject;
        rmk5 = remarks.transform.GetChild(4).gameObject;
        finalMatchText.text = ScoreScript.instance.genMatchText.text;
        finalMissText.text = ScoreScript.instance.genMissText.text;
        // The match total is parsed from its displayed text; int.Parse throws FormatException if
        // that text is not a whole number.
        DetRemarks(int.Parse(ScoreScript.instance.genMatchText.text));
        ScoreScript.instance.HideScore();
        UserDataGameControl.userDataInstance.ResetGameLevel();
    }

    void DetRemarks(int rm){
        // The bands are: 28 shows all five remarks; 26–27 the first four; 20–25 remarks 2 to 4;
        // 11–19 remarks 2 and 3; 1–10 only remark 3; and 0 none. For example, 22 shows rmk2, rmk3
        // and rmk4. A value below 0 or above 28 matches no band and leaves the remarks as the
        // scene set them.
        if (rm == 28)
        {
            rmk1.SetActive(true);
            rmk2.SetActive(true);
            rmk3.SetActive(true);
            rmk4.SetActive(true);
            rmk5.SetActive(true);
        }
        else if (rm >= 26 && rm < 28)
        {
            rmk1.SetActive(true);
            rmk2.SetActive(true);
            rmk3.SetActive(true);
            rmk4.SetActive(true);
            rmk5.SetActive(false);
        }
        else if (rm >= 20 && rm < 26)
        {
            rmk1.SetActive(false);
            rmk2.SetActive(true);
            rmk3.SetActive(true);
            rmk4.SetActive(true);
            rmk5.SetActive(false);
        }
        else if (rm >= 11 && rm < 20)
        {
            rmk1.SetActive(false);
            rmk2.SetActive(true);
            rmk3.SetActive(true);
            rmk4.SetActive(false);
            rmk5.SetActive(false);
        }
        else if (rm >= 1 && rm < 11)
        {
            rmk1.SetActive(false);
            rmk2.SetActive(false);
            rmk3.SetActive(true);
            rmk4.SetActive(false);
            rmk5.SetActive(false);
        }
        else if (rm == 0)
        {
            rmk1.SetActive(false);
            rmk2.SetActive(false);
            rmk3.SetActive(false);
            rmk4.SetActive(false);
            rmk5.SetActive(false);
        }
    }

}
