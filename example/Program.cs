// The Unity editor's part: builds the scenes and plays them on typed commands.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using static UnityEngine.GameObject;

public static class Program {
    static void Main() => Run(Console.In);

    public static void Run(TextReader input) {
        // Each scene is a method that builds its objects; LoadScene destroys all existing objects
        // before calling the one named.
        SceneManager.scenes = new() { ["platformer"] = Platformer, ["shooter"] = Shooter };
        SceneManager.LoadScene("platformer");
        // Reads one command per line until the input ends or a script calls Application.Quit.
        for (string line; !Application.hasQuit && (line = input.ReadLine()) != null;) Command(line);
    }

    /// <summary>
    /// Acts on the first space-separated word and ignores unknown ones, then always prints each
    /// live object's name, x and y, such as Player 13.2 0.
    /// </summary>
    public static void Command(string line) {
        var word = line.Split(' ');
        if (word[0] == "axis") Input.axes[word[1]] = float.Parse(word[2]);
        // Frame clears down after every frame, so a press counts as just pressed for one frame and
        // as held until release.
        if (word[0] == "press") { Input.held.Add(word[1]); Input.down.Add(word[1]); }
        if (word[0] == "release") Input.held.Remove(word[1]);
        // Sends OnTriggerEnter2D to the first named object's components with the second object's
        // Collider2D; both names must match active objects.
        if (word[0] == "touch") Find(word[1]).SendMessage("OnTriggerEnter2D",
            Find(word[2]).GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
        // Each Frame advances time by 0.02 s, so play 1.9 runs 1.9 × 50 = 95 frames.
        if (word[0] == "play") for (var frames = Math.Round(float.Parse(word[1]) * 50); frames > 0; frames--) Frame();
        foreach (var o in all) Console.WriteLine($"{o.name} {o.transform.position.x:0.#} {o.transform.position.y:0.#}");
    }

    static GameObject Make(string name, float x, params Type[] components) =>
        new(name, components) { transform = { position = new(x, 0, 0) } };

    static void Platformer() {
        Make("GameController", 0, typeof(StateHolder)).tag = "GameController";
        Make("Player", 0, typeof(AudioSource), typeof(PlatformerCharacter2D), typeof(Platformer2DUserControl), typeof(Collider2D)).tag = "Player";
        var camera = Make("Main Camera", 0, typeof(Camera), typeof(FollowCamera));
        camera.tag = "MainCamera";
        var music = camera.AddComponent<AudioSource>();
        music.Play();
        var transition = Make("Transition", 0, typeof(AspectAdjust));
        transition.transform.parent = camera.transform;
        transition.SetActive(false);
        transition.AddComponent<SpriteMask>().bounds.size = new(1, 1, 0);
        var animate = transition.AddComponent<AnimateTransition>();
        animate.nextScene = "shooter";
        animate.sprites = [new Sprite(), new Sprite()];
        animate.toMute = [music];
        Make("Background", 0, typeof(Parallax));
        Make("Slime", 8, typeof(Hurt));
        Make("Bat", 16, typeof(Hurt));
        Make("Goal", 24, typeof(Finish));
    }

    static void Shooter() {
        var bullet = Make("Bullet", 0, typeof(Rigidbody2D), typeof(Hurt));
        // The bullet stays an inactive template that Shoot clones and activates; both characters
        // share it.
        bullet.SetActive(false);
        var player = Make("Player", -5, typeof(SpriteRenderer), typeof(Collider2D), typeof(ShooterCharacter));
        var enemy = Make("Enemy", 5, typeof(SpriteRenderer), typeof(Collider2D), typeof(ShooterCharacter), typeof(AudioSource));
        player.GetComponent<ShooterCharacter>().bullet = enemy.GetComponent<ShooterCharacter>().bullet = bullet;
        var control = player.AddComponent<ShooterUserControl>();
        control.shootSound = player.AddComponent<AudioSource>();
        control.hurtSound = player.AddComponent<AudioSource>();
        // A negative x scale makes the enemy's shots fly left.
        enemy.transform.localScale = new(-1, 1, 1);
        enemy.AddComponent<ShooterEnemy>().hurtSounds = [new AudioClip(), new AudioClip()];
    }
}
