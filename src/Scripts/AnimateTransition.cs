/*
 * When enabled, freezes game time, pauses the listed audio and preloads the next scene, then
 * animates a sprite mask wipe and activates that scene when the wipe completes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimateTransition : MonoBehaviour {
	public string nextScene;

	public Sprite[] sprites;
	public float duration = 3f;
	private float startTime = -1;

	private SpriteMask mask;
	AsyncOperation op;
    public AudioSource[] toMute;

    void Start () {
		mask = GetComponent<SpriteMask>();
		mask.sprite = sprites[Random.Range(0,sprites.Length)];
    }
	
	public void OnEnable () {
		// scene animation
		startTime = Time.unscaledTime;
		Time.timeScale = 0;

        AudioSource audio = GetComponent<AudioSource>();
        if (audio) audio.Play();

        foreach (AudioSource source in toMute) source.Pause();

		op = SceneManager.LoadSceneAsync(nextScene);
		op.allowSceneActivation = false;
	}
	void Update () {
		// Unscaled time is needed because timeScale is 0; with duration 3, the cutoff goes from 1
		// to 0.5 after 1.5 s and reaches 0 at 3 s.
		mask.alphaCutoff = 1.0f - (Time.unscaledTime - startTime) / duration;
		if (mask.alphaCutoff <= 0) {
			// load new scene
			Time.timeScale = 1;

            foreach (AudioSource source in toMute) source.UnPause();
			op.allowSceneActivation = true;
		}
	}
}
