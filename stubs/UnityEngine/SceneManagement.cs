// Stand-in for Unity's scene manager: the scene asked for is built by the host at the next frame,
// after every object not kept by DontDestroyOnLoad is dropped.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }
    }
}
