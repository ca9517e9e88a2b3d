using UnityEngine;

public class AspectAdjust : MonoBehaviour {
    private bool adjusted = false;

    void Start() {
    }

    void Adjust() {
        var bounds = GetComponent<SpriteMask>().bounds;
        var bsize = bounds.size;

        var cam = Camera.main;
        float height = cam.orthographicSize;
        float width = height * Screen.width / Screen.height;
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
