// Stand-in for the Unity engine: SceneManager. A scene is named after its Scene* MonoBehaviour class;
// loading one is done by Engine at the end of the frame (see Engine.LoadScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly string m_Name;
        internal Scene(string name) { m_Name = name; }
        public string name { get { return m_Name; } }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene(Engine.ActiveSceneName); }
        public static void LoadScene(string sceneName) { Engine.RequestSceneLoad(sceneName); }
    }
}
