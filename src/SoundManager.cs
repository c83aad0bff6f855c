using UnityEngine;

//Controls the playing of sounds. Most functions are called by the buttons
public class SoundManager : MonoBehaviour
{
    private AudioSource source;
    public AudioClip titleTrack;
    public AudioClip battleTrack;
    public AudioClip buttonHover;
    public AudioClip buttonClick;
    public AudioClip buttonCancel;
    public AudioClip deathSound;
    /// <summary>
    /// These statics are shared by every SoundManager and are overwritten on each call, so they
    /// only ever point at the newest one-shot.
    /// </summary>
    private static GameObject oneShotGameObject;
    private static AudioSource oneShotAudioSource;

    // Start is called before the first frame update
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
    }

    //plays the title music
    public void startTitleTrack() {
        source.clip = titleTrack;
        source.Play();
    }

    //plays the battle music
    public void startBattleTrack() {
        source.clip = battleTrack;
        source.Play();
    }

    //plays a given sound effect
    public void playSound(AudioClip sound) {
        oneShotGameObject = new GameObject("One Shot Sound");
        // The tag is what deleteObject uses to find old sound objects, so it must match the tag
        // defined in the project.
        oneShotGameObject.tag = "OneShot";
        oneShotAudioSource = oneShotGameObject.AddComponent<AudioSource>();
        oneShotAudioSource.clip = sound;
        oneShotAudioSource.Play();
        // Each call schedules its own cleanup two seconds later, so several calls give several
        // cleanup passes.
        Invoke("deleteObject", 2);
    }

    //clears out old sounds that have already been played
    private void deleteObject() {
        GameObject[] sounds = GameObject.FindGameObjectsWithTag("OneShot");
        // Keeps five, and destroys the rest that have finished.
        for (int i = 0; i < sounds.Length-5; i++) {
            if (!sounds[i].GetComponent<AudioSource>().isPlaying) {
                Destroy(sounds[i]);
            }
        }
    }

    //plays the death sound
    public void playDeathSound() {
        playSound(deathSound);
    }

    //plays the sound for hovering a button
    public void playButtonHoverSound() {
        playSound(buttonHover);
    }
    
    //plays the sound for pressing a button
    public void playButtonClickSound() {
        playSound(buttonClick);
    }

    //plays the sound for pressing a back or cancel button
    public void playButtonCancelSound() {
        playSound(buttonCancel);
    }
}
