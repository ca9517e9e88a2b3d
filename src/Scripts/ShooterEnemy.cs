/*
 * Drives an enemy that shoots every frame and patrols on a 3-second cycle; once enough hits land,
 * it turns invisible, stops acting and reloads the platformer scene after 2 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(ShooterCharacter))]
public class ShooterEnemy : MonoBehaviour {
    public int health = 4;
    private float starttime;
    private ShooterCharacter m_Character;

    public AudioClip[] hurtSounds;
    private bool alive = true;

    void Start() {
        starttime = Time.time;
    }
    void Awake() {
        m_Character = GetComponent<ShooterCharacter>();
    }
    void Update () {
        if (alive) m_Character.Shoot();
    }

    void FixedUpdate () {
        if (!alive) return;
        // (t + .75) % 3 < 1.5 gives -1 for t in [0, 0.75) and [2.25, 3.75), and +1 between, so the
        // first leg is half as long.
        float h = ((Time.time - starttime + .75) % 3 < 1.5) ? -1f : 1f;
        m_Character.Move(h);
    }
    public void Hurt(GameObject other) {
        // Once dead, hits are ignored and the hitting object is not destroyed.
        if (!alive) return;
        AudioSource audio = GetComponent<AudioSource>();
        if (audio != null && hurtSounds != null && hurtSounds.Length > 0)
        { // play hurt sound
            audio.clip = hurtSounds[Random.Range(0,hurtSounds.Length)];
            audio.Play();
        }
        Destroy(other);
        health--;
        // Health starts at 4, so at least five hits are needed; hits during the first 5 s lower
        // health but cannot kill.
        if (health < 0 && Time.time - starttime > 5) {
            StartCoroutine("DelayedLevelLoad");
            GetComponent<SpriteRenderer>().color = Color.clear;
            alive = false;
        }
        
    }
    IEnumerator DelayedLevelLoad() {
        var op = SceneManager.LoadSceneAsync("platformer");
        op.allowSceneActivation = false;
        yield return new WaitForSeconds(2);
        op.allowSceneActivation = true;
    }
}
