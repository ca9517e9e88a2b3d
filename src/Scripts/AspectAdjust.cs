/*
 * Scales the object once, on the first Update, so its sprite mask covers the whole view of the
 * main orthographic camera.
 */
using UnityEngine;

public class AspectAdjust : MonoBehaviour {
    private bool adjusted = false;

    void Start() {
    }

    void Adjust() {
        var bsize = GetComponent<SpriteMask>().bounds.size;

        float height = Camera.main.orthographicSize;
        float width = height * Screen.width / Screen.height;
        // orthographicSize is half the view height, hence the factor 2.
        var newScale = new Vector3(width / bsize.x * 2, height / bsize.y * 2, 1);

        newScale.Scale(transform.localScale);
        transform.localScale = newScale;
        adjusted = true;
    }
    
    void Update() {
        if (!adjusted) {
            Adjust();
        }
    }
}
