// Part of the Unity stand-in.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// Loads at once, unlike Unity, which loads it the next frame.
    /// </summary>
    public static void LoadScene(string sceneName) => Engine.Load(sceneName);
}
