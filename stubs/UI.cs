// A stand-in for Unity (not the engine): the UI components, the event system and scene loading.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    /// <summary>Its image is the Image on the same object.</summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; internal set; } = new EventSystem();
        internal bool pointerOverUI;

        public GameObject currentSelectedGameObject { get; private set; }

        /// <summary>What a click on a UI button does before its handler runs.</summary>
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }

        /// <summary>True where the host said the pointer is over UI (Host.Touch).</summary>
        public bool IsPointerOverGameObject(int pointerId) { return pointerOverUI; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static string pending;

        /// <summary>Raised after a load; the host builds the scene's objects here (inside a Host.Build).</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { pending = sceneName; }

        internal static void Clear()
        {
            active = new Scene { name = "" };
            pending = null;
            sceneLoaded = null;
        }

        /// <summary>Destroys every object that DontDestroyOnLoad did not keep, then loads.</summary>
        internal static void ApplyPendingLoad()
        {
            if (pending == null) return;
            string sceneName = pending;
            pending = null;
            foreach (GameObject go in Host.objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Host.Remove(go);
            Physics2D.contacts.RemoveWhere(pair => pair.Item1.destroyed || pair.Item2.destroyed);
            active = new Scene { name = sceneName };
            Host.Build(() => sceneLoaded?.Invoke(active, LoadSceneMode.Single));
        }
    }
}
