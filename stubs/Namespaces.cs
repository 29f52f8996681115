// A stand-in for the Unity engine: scene loading, UI pointer clicks and the TMPro text.
using System.Linq;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";

        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>Makes the named scene active; every root object not kept by DontDestroyOnLoad is gone.</summary>
        public static void LoadScene(string sceneName)
        {
            active = sceneName;
            foreach (var obj in GameObject.all.Where(o => o.transform.parent == null && !o.kept).ToList())
                Object.Destroy(obj);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text { get; set; } = "";
    }
}
