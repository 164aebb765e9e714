/*
 * Serves two roles, picked by isAnimator. As an animator it eases the Animator float "back"
 * according to buttons_control_canvas flags. Otherwise each button shows soundImg[0] when its
 * setting is on and soundImg[1] when the setting is 0. In that role, FixedUpdate handles one
 * pending music or sound click per step: it toggles and saves the setting through MyAudioSettings
 * and then refreshes the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class sound_manage_Script : MonoBehaviour
{
    public Sprite[] soundImg;
    public GameObject soundBtn, musicBtn;
    public bool isAnimator = false;

    // Start is called before the first frame update
    void Start()
    {
        if (!isAnimator)
        {
            if (MyAudioSettings.background == 0)
            {
                musicBtn.GetComponent<Image>().sprite = soundImg[1];
            }
            else
            {
                musicBtn.GetComponent<Image>().sprite = soundImg[0];
            }

            if (MyAudioSettings.soundEffects == 0)
            {
                soundBtn.GetComponent<Image>().sprite = soundImg[1];
            }
            else
            {
                soundBtn.GetComponent<Image>().sprite = soundImg[0];
            }
        }
    }



    private void FixedUpdate()
    {

        if (isAnimator)
        {
            if (buttons_control_canvas.isSettingBtnClicked)
            {
                // The damped SetFloat moves "back" toward 0 when settings are opened and toward
                // 0.2 when the sound panel is exited; if both flags are set, the settings flag
                // wins.
                GetComponent<Animator>().SetFloat("back", 0f, 0f, Time.deltaTime);
            }

            else if (buttons_control_canvas.isSoundExitBtnClicked)
            {
                GetComponent<Animator>().SetFloat("back", 0.2f, 0.2f, Time.deltaTime);
            }
        }


        else if (buttons_control_canvas.isMusicBtnClicked)
        {
            // Both click flags are cleared before toggling, so one click toggles once, and a music
            // click also drops a sound click pending in the same step.
            buttons_control_canvas.isSoundBtnClicked = false;
            buttons_control_canvas.isMusicBtnClicked = false;

            MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
            PlaySound.BgMusicCheck();

            if (MyAudioSettings.background == 0)
            {
                musicBtn.GetComponent<Image>().sprite = soundImg[1];
            }
            else
            {
                musicBtn.GetComponent<Image>().sprite = soundImg[0];
            }
        }
        else if (buttons_control_canvas.isSoundBtnClicked)
        {
            buttons_control_canvas.isSoundBtnClicked = false;
            buttons_control_canvas.isMusicBtnClicked = false;

            MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();

            if (MyAudioSettings.soundEffects == 0)
            {
                soundBtn.GetComponent<Image>().sprite = soundImg[1];
            }
            else
            {
                soundBtn.GetComponent<Image>().sprite = soundImg[0];
            }
        }
    }
}
