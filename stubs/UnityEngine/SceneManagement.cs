// Stand-in for the Unity engine: SceneManager (the host registers the scene builders with Engine.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the current step: the world is destroyed and the scene registered under that name is built.
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}
