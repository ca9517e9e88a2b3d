/*
 * Logs and quits the application when any 2D trigger is entered.
 */
using UnityEngine;

public class Finish : MonoBehaviour {
	void Start () {
	}
	void Update () {
	}
	void OnTriggerEnter2D (Collider2D other) {
		Debug.Log("Finished!");
		Application.Quit();
	}
}
