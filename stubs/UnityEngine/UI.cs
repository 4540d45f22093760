// Stand-in for the game engine's UI (UnityEngine.UI, UnityEngine.EventSystems): components that
// hold the values the scripts set and read. No layout, no drawing, no input routing.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        Material m_material;

        public Color color = Color.white;

        public Material material { get { return m_material ?? (m_material = new Material()); } set { m_material = value; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content;
        public float horizontalNormalizedPosition;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        /// <summary>Host: whether the pointer is over a UI element this frame.</summary>
        public bool pointerOverGameObject;

        public bool IsPointerOverGameObject() { return pointerOverGameObject; }

        void OnEnable() { current = this; }
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// A load's progress rises over frames and holds at 0.9 while allowSceneActivation is false;
    /// then the old scene's objects go and the named scene, empty, is the active one.
    /// </summary>
    public static class SceneManager
    {
        static Scene s_active = new Scene { name = "" };
        static AsyncOperation s_loading;
        static string s_loadingName;

        public static Scene GetActiveScene() { return s_active; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            s_loading = new AsyncOperation();
            s_loadingName = sceneName;
            return s_loading;
        }

        internal static void Step()
        {
            if (s_loading == null) return;
            if (s_loading.progress < 0.9f)
            {
                s_loading.progress = System.Math.Min(0.9f, s_loading.progress + 0.25f);
                return;
            }
            if (!s_loading.allowSceneActivation) return;
            Engine.UnloadScene();
            s_active = new Scene { name = s_loadingName };
            s_loading.progress = 1f;
            s_loading.isDone = true;
            s_loading = null;
        }

        internal static void Reset() { s_active = new Scene { name = "" }; s_loading = null; }
    }
}
