/*
 * Moves a character vertically and fires clones of a bullet template at most once per reload
 * interval, leftward when its x scale is negative.
 */
using UnityEngine;

public class ShooterCharacter : MonoBehaviour {
    public float maxSpeed = 5, bulletSpeed = 10, reloadTime = 0.5f;
    public GameObject bullet;
    private float nextShot;

    public void Move(float v) {
        transform.position += new Vector3(0, v * maxSpeed * Time.deltaTime, 0);
    }

    public bool Shoot() {
        // With reloadTime 0.5, a shot at time 2 blocks further shots until time 2.5.
        if (Time.time < nextShot) return false;
        nextShot = Time.time + reloadTime;
        GameObject shot = Instantiate(bullet);
        shot.SetActive(true);
        shot.transform.position = transform.position;
        shot.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.localScale.x < 0 ? -bulletSpeed : bulletSpeed, 0, 0);
        return true;
    }
}
