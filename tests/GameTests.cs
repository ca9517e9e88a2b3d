/*
 * Plays both scenes end to end through Program's text commands and checks positions, sound, time
 * scale and object counts at each stage. Run builds the platformer and runs the first batch; Play
 * then feeds more lines to Command on the same static game state.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

public class GameTests {
    static Vector3 At(string name) => Find(name).transform.position;
    static void Play(string commands) { foreach (var line in commands.Split('\n')) Program.Command(line); }

    [Fact]
    public void GamePlaysThrough() {
        Program.Run(new StringReader("axis Horizontal 1\nplay 1\npress LeftControl\nplay 1\naxis Horizontal -1\npress Jump\nplay .1\nrelease Jump\nrelease LeftControl\naxis Horizontal 0"));
        Vector3 at = At("Player"), camera = At("Main Camera");
        var player = Find("Player");
        Assert.True(at.x > 13.1 && at.x < 13.3 && at.y > 0 && player.transform.localScale.x < 0 && player.GetComponent<AudioSource>().isPlaying);
        // The background must sit at camera x minus (camera x × 0.5) mod 2.5; camera x 12 gives 12
        // − 1 = 11.
        Assert.True(camera.x > 10 && camera.x < at.x - 1 && camera.y == 0 && At("Background").x == camera.x - camera.x * .5f % 2.5f);
        var music = Find("Main Camera").GetComponent<AudioSource>();

        Play("touch Slime Player\nplay .1");
        Assert.True(Time.timeScale == 0 && !music.isPlaying && Find("Transition").transform.localScale.y == 10);
        Play("play 3\naxis Vertical 1\npress Jump\nplay 2\nrelease Jump\naxis Vertical 0");
        var objects = all.Count;
        Assert.True(Time.timeScale == 1 && music.isPlaying && At("Player").y > 9.9);
        Assert.Equal(4, all.FindAll(o => o.GetComponent<Rigidbody2D>()?.velocity.x > 0).Count);

        // Each touch line looks Bullet(Clone) up with Find, so it hits the first active clone in
        // creation order.
        const string hit = "\ntouch Bullet(Clone) Enemy";
        Play("touch Bullet(Clone) Player\ntouch Bullet(Clone) Player" + hit + hit + hit + hit + hit);
        var enemy = Find("Enemy").GetComponent<ShooterEnemy>();
        Assert.True(all.Count == objects - 6 && enemy.health == -1 && At("Enemy").y != 0);
        Play("play 4" + hit);
        Assert.True(all.Count > objects && enemy.GetComponent<SpriteRenderer>().color == Color.clear);
        var y = At("Enemy").y;
        Play("play 1.9");
        Assert.True(At("Enemy").y == y);
        Play("play .2\ntouch Goal Player");
        // Find results are tested through Object's bool conversion, so a missing or destroyed
        // object counts as false.
        Assert.True(!Find("Slime") && Find("Bat") && Application.hasQuit);
    }
}
