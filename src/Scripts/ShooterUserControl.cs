/*
 * Player controls for the shooter: the vertical axis moves the character in FixedUpdate, holding
 * Jump fires, and a hit starts a temporary half-transparent invincibility window.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(ShooterCharacter))]
public class ShooterUserControl : MonoBehaviour {
    private ShooterCharacter m_Character;
    private bool invincible = false;
    public AudioSource shootSound;
    public AudioSource hurtSound;
    public float hurtTime = 2;

    private void Awake() {
        m_Character = GetComponent<ShooterCharacter>();
    }

    private void FixedUpdate() {
        // Read the inputs.
        float v = CrossPlatformInputManager.GetAxis("Vertical");
        // Pass all parameters to the character control script.
        m_Character.Move(v);
    }
    void Update () {
        if (CrossPlatformInputManager.GetButton("Jump")) {
            // Shoot is called every frame while Jump is held; the sound plays only on frames where
            // it returns true.
            if (m_Character.Shoot()) shootSound.Play();
        }
    }
    /// <summary>
    /// Alpha drops to 0.5 for hurtTime seconds, then returns to 1, keeping the current RGB.
    /// </summary>
    IEnumerator DoInvincible() {
        var sr = this.GetComponent<SpriteRenderer>();
        invincible = true;
        sr.color = new Color(sr.color.r,sr.color.g,sr.color.b,.5f);
        yield return new WaitForSeconds(hurtTime);
        invincible = false;
        sr.color = new Color(sr.color.r,sr.color.g,sr.color.b,1);
    }
    public void Hurt(GameObject other) {
        // While invincible, the hitting object is not destroyed either, and no new coroutine
        // starts.
        if (invincible) return;
        StartCoroutine("DoInvincible");
        Destroy(other);
        hurtSound.Play();
    }
}
