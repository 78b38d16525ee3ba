/*
 * Fades out and then loads the scene picked by the clicked menu button. FadeToLevel stores the
 * clicked object's name in the static strButton and fires the animator's FadeOut trigger.
 * OnFadeComplete later maps that stored name to a scene, so FadeToLevel must run before it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Igbo101
{
    public class LevelChanger : MonoBehaviour
    {
        public Animator animator;

        public static LevelChanger levChnInstance;
        /// <summary>
        /// Static, so the name survives between the click and the later OnFadeComplete call.
        /// </summary>
        public static string strButton;

        void Start()
        {
            // The singleton is set in Start rather than Awake.
            levChnInstance = this;

        }

        public void FadeToLevel()
        {
            strButton = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name;
            animator.SetTrigger("FadeOut");

        }

        public void OnFadeComplete()
        {
            // ButtonIgboMenu and ButtonHome both lead to IgboMenu; a name not listed here loads no
            // scene.
            switch (LevelChanger.strButton)
            {
                case "ButtonIgbo1":
                    SceneManager.LoadScene("Counting1");
                    break;
                case "ButtonIgbo2":
                    SceneManager.LoadScene("Counting2");
                    break;
                case "ButtonIgbo3":
                    SceneManager.LoadScene("Counting3");
                    break;
                case "ButtonIgbo4":
                    SceneManager.LoadScene("Counting4");
                    break;
                case "ButtonIgbo5":
                    SceneManager.LoadScene("Counting5");
                    break;
                case "ButtonIgbo6":
                    SceneManager.LoadScene("Food");
                    break;
                case "ButtonIgbo7":
                    SceneManager.LoadScene("Animals");
                    break;
                case "ButtonIgbo8":
                    SceneManager.LoadScene("Professions");
                    break;
                case "ButtonIgbo9":
                    SceneManager.LoadScene("Family");
                    break;
                case "ButtonIgboGallery":
                    SceneManager.LoadScene("Gallery");
                    break;
                case "ButtonIgboSetting":
                    SceneManager.LoadScene("IgboSetting");
                    break;
               case "ButtonIgboMenu":
                    SceneManager.LoadScene("IgboMenu");
                    break;
                case "ButtonHome":
                    SceneManager.LoadScene("IgboMenu");
                    break;
            }
        }
    }
}
