/*
 * Checks the example scene's music, one-shot sounds, spawning and blade swing through the text
 * that Example.status returns. xUnit makes a new instance for each test, and the constructor
 * empties the static scene lists and menu flag before rebuilding, so no test sees another's
 * objects. Tests then call SoundManager and SpawnBroomba and advance time with Scene.play in 0.02
 * s frames.
 */
using UnityEngine;
using Xunit;

//One test a job
public class GameTests
{
    SoundManager sounds;
    SpawnBroomba spawner;

    //builds the example's scene anew
    public GameTests() {
        Scene.objects.Clear();
        Scene.invokes.Clear();
        Menu.gameIsActive = false;
        (sounds, spawner) = Example.build();
        Scene.play(0.02f);
    }

    [Fact]
    public void musicGoesFromTitleToBattle() {
        sounds.startTitleTrack();
        Assert.StartsWith("title music", Example.status());
        sounds.startBattleTrack();
        Assert.StartsWith("battle music", Example.status());
    }

    [Fact]
    public void soundEffectsPlayAndTheCleanupSparesPlayingOnes() {
        // A 3 s death clip outlasts the 2.1 s play below, while the 1 s clips run out before it
        // ends.
        sounds.deathSound.length = 3;
        sounds.playDeathSound();
        sounds.playButtonHoverSound();
        sounds.playButtonClickSound();
        sounds.playButtonCancelSound();
        sounds.playDeathSound();
        sounds.playDeathSound();
        sounds.playButtonHoverSound();
        Assert.EndsWith(": death hover click cancel death death hover", Example.status());
        Scene.play(2.1f);
        Assert.EndsWith(": death click cancel death death hover", Example.status());
    }

    [Fact]
    public void spawnedCopiesWithTheirBladesStandAtTheOrigin() {
        // Moving the template shows that spawns ignore its position. The template's blade comes
        // first in the object list and keeps Vector3.up, while the copy's parent stands at zero.
        spawner.myPrefab.transform.position = Vector3.up;
        spawner.spawnBroomba();
        Assert.Equal(new[] { Vector3.up, new Vector3() }, Scene.objects.FindAll(o => o.name == "Blade").ConvertAll(b => b.transform.parent.position));
    }

    [Fact]
    public void bladeSwingsOneWayThenBackOnlyWhileTheGameIsActive() {
        spawner.spawnBroomba();
        Menu.gameIsActive = true;
        Scene.play(0.1f);
        Assert.EndsWith("swing, broomba -50 deg, collider True", Example.status());
        Scene.play(0.5f);
        Assert.EndsWith("swing, broomba -100 deg, collider False", Example.status());
        Scene.play(0.6f);
        string swungBack = Example.status();
        Assert.EndsWith("swing swing, broomba 0 deg, collider True", swungBack);
        // While the game is paused, another second must leave the status unchanged.
        Menu.gameIsActive = false;
        Scene.play(1);
        Assert.Equal(swungBack, Example.status());
    }
}
