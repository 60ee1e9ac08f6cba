// Stand-in of Unity's Application: pages and quitting are printed, levels load at the frame's end.
namespace UnityEngine;

public static class Application
{
    public static bool runInBackground;
    public static string loadedLevelName;

    public static void OpenURL(string url)
    {
        Debug.Log("Page opened: " + url);
    }

    public static void Quit()
    {
        Debug.Log("Quit");
        Engine.Quitted = true;
    }

    public static AsyncOperation LoadLevelAsync(string levelName)
    {
        Engine.pendingLevel = levelName;
        Engine.pendingLoad = new AsyncOperation();
        return Engine.pendingLoad;
    }
}
