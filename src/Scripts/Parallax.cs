/*
 * Places the sprite at the camera position minus a wrapped, scaled camera offset.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {
    private SpriteRenderer sr;
    public float scale = 0.5f;
    public float width = 2.5f;

    void Start () {
        sr = GetComponent<SpriteRenderer>();
    }

    Vector3 vecmod (Vector3 v, float m) {
        return new Vector3(v.x%m, v.y%m, v.z%m);
    }

    void Update () {
        // For example, with camera x 7, scale 0.5 and width 2.5: 3.5 % 2.5 = 1, so x becomes 6.
        var mod = Camera.main.transform.position - vecmod(Camera.main.transform.position * scale, width);
        transform.position = new Vector3(mod.x, mod.y, transform.position.z);
    }
}
