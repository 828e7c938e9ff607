// Stand-in for the game engine's modules (not the engine itself): scenes, the navigation agent,
// pointer events, and the UI namespace, with only what the game's scripts and the start call.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Ends every object of the loaded scene and builds the named one; an unknown name is an error.</summary>
        public static void LoadScene(string sceneName) => Host.Load(sceneName);

        public static Scene GetSceneAt(int index) => new Scene { name = Host.SceneName };
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks its object straight towards the destination, stopping at the stopping distance.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 target;
        bool hasPath;
        public float speed = 3.5f;
        public float stoppingDistance;

        public Vector3 destination
        {
            get => hasPath ? target : transform.position;
            set { target = value; hasPath = true; }
        }

        internal void Move(float deltaTime)
        {
            var way = destination - transform.position;
            float step = System.Math.Min(speed * deltaTime, way.magnitude - stoppingDistance);
            if (step > 0) transform.position += way.normalized * step;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    // Only the namespace is used (src/LevelReset.cs); no UI type is called.
    internal static class Namespace { }
}
