// Stand-ins for the parts of Unity's Standard Assets that the scripts use.
using UnityEngine;

namespace UnityStandardAssets._2D {
    public class PlatformerCharacter2D : MonoBehaviour {
        public float m_MaxSpeed = 10, m_CrouchSpeed = .36f;
        float fall;

        /// <summary>
        /// Moves the transform over a floor at y 0; Standard Assets drives a Rigidbody2D instead.
        /// </summary>
        public void Move(float move, bool crouch, bool jump) {
            if (crouch) move *= m_CrouchSpeed;
            var p = transform.position;
            fall = p.y > 0 ? fall - 30 * Time.deltaTime : jump ? 10 : 0;
            p += new Vector3(move * m_MaxSpeed, fall, 0) * Time.deltaTime;
            transform.position = new(p.x, Mathf.Max(p.y, 0), p.z);
            if (move * transform.localScale.x < 0) transform.localScale = new(-transform.localScale.x, 1, 1);
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput {
    public static class CrossPlatformInputManager {
        public static float GetAxis(string name) => Input.axes.TryGetValue(name, out var value) ? value : 0;
        public static bool GetButton(string name) => Input.held.Contains(name);
        public static bool GetButtonDown(string name) => Input.down.Contains(name);
    }
}
