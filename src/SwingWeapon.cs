using UnityEngine;

//This script is a weapon that swings back and forth when used (the four blade broombas)
public class SwingWeapon : MeleeWeapon
{
    /// <summary>
    /// Counts only time while the game is active, so swing timing pauses with the game.
    /// </summary>
    private float startTimer=0;
    private GameObject parent;
    private int direction = 1;
    private bool canPlaySound = true;
    public AudioClip swingSound;
    public float swingSpeed = 1;

    // Start is called before the first frame update
    void Start()
    {
        soundManager = GameObject.Find("SoundManager").GetComponent<SoundManager>();
        parent = transform.parent.gameObject;
        delay = 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
        if (Menu.gameIsActive) {
            timeLeftToDamage -= Time.deltaTime;

            startTimer += Time.deltaTime;
            //spin back and forth
            if (startTimer % (swingSpeed) < .2f)
            {
                // Plays the swing sound once per window, and re-arms in the idle part.
                if (canPlaySound) {
                    soundManager.playSound(swingSound);
                    canPlaySound = false;
                }
                gameObject.GetComponent<BoxCollider>().enabled = true;
                // Alternates direction each period: with swingSpeed 1, the window at 0 turns
                // negative and the window at 1 turns positive.
                if (startTimer % (2*swingSpeed) < swingSpeed){
                    direction = -1;
                }
                else {
                    direction = 1;
                }
            }
            else {
                canPlaySound = true;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                direction = 0;
            }
            // At 500 degrees per second, a 0.2 second window turns about 100 degrees around the
            // parent's own position.
            parent.transform.RotateAround(parent.transform.position, Vector3.up, direction*500 * Time.deltaTime);
        }
    }
}
