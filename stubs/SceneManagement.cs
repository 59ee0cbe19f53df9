// Stand-in for Unity's scene management (UnityEngine.SceneManagement): a scene is what the host
// registered for its name with Engine.RegisterScene. It is not Unity.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the start of the next frame.
        /// </summary>
        public static void LoadScene(string _sceneName)
        {
            Engine.LoadScene(_sceneName);
        }
    }
}
