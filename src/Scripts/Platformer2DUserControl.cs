using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;

[RequireComponent(typeof(PlatformerCharacter2D))]
public class Platformer2DUserControl : MonoBehaviour {
    private PlatformerCharacter2D m_Character;
    private bool m_Jump;

    private void Awake() {
        m_Character = GetComponent<PlatformerCharacter2D>();
    }

    private void Update() {
        if (!m_Jump) {
            // Read the jump input in Update so button presses aren't missed.
            m_Jump = CrossPlatformInputManager.GetButtonDown("Jump");
            if (m_Jump) // play jump sound on jump
                GetComponent<AudioSource>().Play();
        }
    }

    private void FixedUpdate() {
        // Read the inputs.
        bool crouch = Input.GetKey(KeyCode.LeftControl);
        float h = CrossPlatformInputManager.GetAxis("Horizontal");

        // Pass all parameters to the character control script.
        m_Character.Move(h, crouch, m_Jump);
        // Cleared only after FixedUpdate has passed it on, so a press seen in Update reaches
        // exactly one Move.
        m_Jump = false;
    }

    // Hurt called by enemy objects
    public void Hurt(GameObject other) {
        StateHolder holder = GameObject.FindGameObjectWithTag("GameController").GetComponent<StateHolder>();
        // Stores the hurting object's name and saves before the mask is switched on.
        holder.destroyOnLoad = other.name;
        holder.Save();
        // true also finds inactive children, so a disabled mask can be switched on.
        Camera.main.GetComponentInChildren<SpriteMask>(true).gameObject.SetActive(true);
    }
}
