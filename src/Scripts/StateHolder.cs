/*
 * Records names in a static set kept across scene loads; Start destroys the first active object
 * with each saved name.
 */
using System.Collections.Generic;
using UnityEngine;

public class StateHolder : MonoBehaviour {
    public string destroyOnLoad;
    private static HashSet<string> saved = new HashSet<string>();

    void Start() {
        foreach (string name in saved) Destroy(GameObject.Find(name));
    }

    public void Save() {
        saved.Add(destroyOnLoad);
    }
}
