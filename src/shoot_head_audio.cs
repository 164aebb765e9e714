/*
 * Plays one-shot sound effects by polling static flags that other scripts set. The headshot,
 * purchase and not-enough-cash flags are cleared as soon as they are seen, whether or not sound
 * effects are on. The hurt sound plays at most once a second while GUIScript.isAttack holds and
 * the game is not paused. A failure sound is queued once, 1.1 s after the mission-failed object
 * becomes active.
 */
using UnityEngine;

public class shoot_head_audio : MonoBehaviour {

    public AudioClip head_shot, hurt_sound, zoozoooSound, purchaseSound, noCashSound;
    public GameObject hurt_Canvas;
   
    /// <summary>
    /// Cooldown gate for the hurt sound: it is cleared when the sound plays and restored by
    /// waitForIsHurtTrue one second later.
    /// </summary>
    bool ishurt = true;

    public GameObject missionFailed;
    private bool isZooZooo = false;

    // Use this for initialization
    void Start () {
        // Clears any headshot flag still set when this starts, so it does not sound on the first
        // frame.
        shoot_head.headShot = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (shoot_head.headShot)
        {
            // Cleared even while muted, so a muted headshot never plays later.
            shoot_head.headShot = false;
            if (MyAudioSettings.soundEffects == 1)
                GetComponent<AudioSource>().PlayOneShot(head_shot, 0.6f);
        }

        if (buttons_control_canvas.isNoEnoughCash)
        {
            buttons_control_canvas.isNoEnoughCash = false;
            if (MyAudioSettings.soundEffects == 1)
            {

                GetComponent<AudioSource>().PlayOneShot(noCashSound, 1f);
            }
        }

        if (GUIScript.isAttack && !buttons_control_canvas.isPaused)
        {
            if (ishurt && MyAudioSettings.soundEffects == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(hurt_sound, 1f);
                ishurt = false;
                Invoke("waitForIsHurtTrue", 1f);
            }
        }

        // isZooZooo is never reset, so each instance queues the failure sound only once.
        if (missionFailed.activeSelf && !isZooZooo)
        {
            isZooZooo = true;
            Invoke("waitForZooZoooSound", 1.1f);

        }

        if (buttons_control_canvas.isPurchase)
        {
            buttons_control_canvas.isPurchase = false;
            if (MyAudioSettings.soundEffects == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(purchaseSound, 1f);
            }
        }

        if (buttons_control_canvas.isNoEnoughCash)
        {
            buttons_control_canvas.isNoEnoughCash = false;
            if (MyAudioSettings.soundEffects == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(noCashSound, 1f);
            }
        }
    }

    void waitForIsHurtTrue()
    {
        ishurt = true;
    }

    void waitForZooZoooSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(zoozoooSound, 0.7f);
        }
    }
}
