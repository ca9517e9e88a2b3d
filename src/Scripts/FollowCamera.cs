/*
 * Eases the camera each frame toward a point offset from the Player-tagged object, moving weight
 * of the way there.
 */
using UnityEngine;

public class FollowCamera : MonoBehaviour {
    Transform player;
    public float lookahead = 2;
    public float lookdown = 1;
    [Range(0f,1f)]
    public float weight = 0.75f;

    void Start () {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }
    void Update () {
        // Lookahead is multiplied by the player's x scale, so a negative scale puts it on the
        // other side; target y never drops below 0.
        var modPos = new Vector3(player.position.x + lookahead * player.localScale.x, 
                                Mathf.Max(player.position.y - lookdown, 0),
                                transform.position.z);
        transform.position = transform.position * (1-weight) + modPos * weight;
    }
}
