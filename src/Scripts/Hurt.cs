/*
 * On any 2D collision or trigger contact, sends a Hurt message carrying this object to the other
 * object, which need not handle it.
 */
using UnityEngine;

public class Hurt : MonoBehaviour {
    void DoHurt (GameObject obj) {
        obj.SendMessage("Hurt", gameObject, SendMessageOptions.DontRequireReceiver);
    }
    void OnCollisionEnter2D (Collision2D collision) {
        DoHurt(collision.gameObject);
    }
    void OnTriggerEnter2D (Collider2D collision) {
        DoHurt(collision.gameObject);
    }
}
