// Stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static System.Action[] Scenes;
    public static void LoadScene(int sceneBuildIndex)
    {
        // Swaps scenes immediately; Unity finishes loading on the next frame.
        GameObject.All.Clear();
        Engine.coroutines.Clear();
        Scenes[sceneBuildIndex]();
    }
}
