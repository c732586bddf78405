// Stand-in for the Unity engine's SceneManagement namespace: there is only the one scene the host builds.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
