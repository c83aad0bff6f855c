// The example: builds the scene, presses buttons and plays frames.
using System.Linq;
using UnityEngine;

public static class Example
{
    //builds the scene
    public static (SoundManager, SpawnBroomba) build() {
        GameObject manager = new GameObject("SoundManager");
        manager.AddComponent<AudioSource>();
        // The title and battle clips last 99 s, so either one still reads as playing through the
        // whole 3 s run. The other clips keep the 1 s default.
        SoundManager sounds = manager.AddComponent<SoundManager>();
        (sounds.titleTrack, sounds.battleTrack, sounds.deathSound, sounds.buttonHover, sounds.buttonClick, sounds.buttonCancel) =
            (clip("title", 99), clip("battle", 99), clip("death"), clip("hover"), clip("click"), clip("cancel"));
        // Broomba and Blade start inactive. Scene.play gives behaviours on inactive objects no
        // Start or Update, and status skips inactive blades. Instantiate makes its copies with the
        // default active flag, so only spawned copies act and show.
        GameObject broomba = new GameObject("Broomba") { active = false };
        GameObject blade = new GameObject("Blade") { active = false };
        // Instantiate follows this parent link to copy the blade with each broomba, and status
        // reads the turn from it.
        blade.transform.parent = broomba.transform;
        blade.AddComponent<BoxCollider>();
        blade.AddComponent<SwingWeapon>().swingSound = clip("swing");
        SpawnBroomba spawner = new GameObject("Spawner").AddComponent<SpawnBroomba>();
        spawner.myPrefab = broomba;
        return (sounds, spawner);
    }

    //a placeholder clip
    static AudioClip clip(string name, float length = 1) => new AudioClip { name = name, length = length };

    //the music, one-shots and broombas
    public static string status() {
        // Gets the first AudioSource on SoundManager, which is the one added before the
        // SoundManager component.
        AudioSource music = GameObject.Find("SoundManager").GetComponent<AudioSource>();
        return $"{(music.isPlaying ? music.clip.name : "no")} music, one-shots:"
            + string.Concat(GameObject.FindGameObjectsWithTag("OneShot").Select(o => " " + o.GetComponent<AudioSource>().clip.name))
            + string.Concat(Scene.objects.Where(o => o.name == "Blade" && o.active).Select(b => $", broomba {b.transform.parent.rotation.eulerAngles.y} deg, collider {b.GetComponent<BoxCollider>().enabled}"));
    }

    //plays the scene step by step
    static void Main() {
        // Playing 0.02 s runs a single frame, since the loop runs at 0.01 and stops at 0.03. That
        // frame gives each active behaviour its Start before the title track begins.
        var (sounds, spawner) = build();
        Scene.play(0.02f);
        sounds.startTitleTrack();
        for (int step = 0; step <= 30; step++) {
            System.Console.WriteLine($"{step / 10f} s{(Menu.gameIsActive ? "" : ", menu")}: {status()}");
            if (step == 0) {
                sounds.playButtonHoverSound();
                sounds.playButtonClickSound();
                sounds.startBattleTrack();
                spawner.spawnBroomba();
                spawner.spawnBroomba();
            }
            // The flag is set after printing, so the step 0 line shows menu because the flag
            // starts false. Lines from 2.6 s onward show menu again.
            Menu.gameIsActive = step < 25;
            Scene.play(0.1f);
        }
    }
}
