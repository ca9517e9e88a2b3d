// Stand-in for Unity's SceneManager: a scene is code that builds it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager {
    public static Dictionary<string, Action> scenes = new();
    public static void LoadScene(string sceneName) {
        // This switches scenes at once; Unity finishes loading in the next frame.
        Array.ForEach(GameObject.all.ToArray(), Object.Destroy);
        scenes[sceneName]();
    }
    public static AsyncOperation LoadSceneAsync(string sceneName) => new() { activate = () => LoadScene(sceneName) };
}
