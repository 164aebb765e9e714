/*
 * Switches between the menu and mission canvases when buttons_control_canvas reports a play or
 * back click. Normally it spawns a fade-out, switches 1.5 s later and spawns a fade-in. When
 * returnFromGame is set it switches at once without fades and clears the flag. Paired once-flags
 * let each direction run only once until the other direction runs. The chosen canvas is saved to
 * PlayerPrefs key MissionMenu: 1 for mission, 2 for menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class switch_Canvas_script_Menu : MonoBehaviour
{
    public GameObject fadeOutPrefeb, fadeInPrefeb, menuCanvas, missionCanvas;

    GameObject fadeOutGameObj, fadeInGameObj;
    /// <summary>
    /// Keeps a still-set static click flag from being handled again every frame; switching the
    /// other way re-arms both flags of this direction.
    /// </summary>
    bool isPlayOnce = true, isPlayFadeIn = true;
    bool isBackOnce = true, isBackFadeIn = true;
    public static bool returnFromGame = false;

    // Update is called once per frame
    void Update()
    {
        if (buttons_control_canvas.isPlayBtnClicked)
        {
            if (isPlayOnce)
            {
                if (!returnFromGame)
                {
                    fadeOutGameObj = Instantiate(fadeOutPrefeb, transform.position, transform.rotation);
                    // The fade-out lives 1.6 s, which outlasts the 1.5 s switch by 0.1 s.
                    Destroy(fadeOutGameObj, 1.6f);
                    Invoke("waitForSwitch_Menu_to_Mission", 1.5f);
                }
                else
                {
                    waitForSwitch_Menu_to_Mission();
                }

                isPlayOnce = false;
                isBackOnce = true;
                isBackFadeIn = true;
                PlayerPrefs.SetInt("MissionMenu", 1);

            }
        }

        if (buttons_control_canvas.isBackBtnClicked)
        {
            if (isBackOnce)
            {

                if (!returnFromGame)
                {
                    fadeOutGameObj = Instantiate(fadeOutPrefeb, transform.position, transform.rotation);
                    Destroy(fadeOutGameObj, 1.6f);
                    Invoke("waitForSwitch_Mission_to_Menu", 1.5f);
                }
                else
                {
                    waitForSwitch_Mission_to_Menu();
                }

                isBackOnce = false;
                isPlayOnce = true;
                isPlayFadeIn = true;
                PlayerPrefs.SetInt("MissionMenu", 2);

            }
        }
    }

    void waitForSwitch_Menu_to_Mission()
    {
        // Limits the fade-in to the first switch after this direction is re-armed.
        if (isPlayFadeIn)
        {
            if (!returnFromGame)
            {
                fadeInGameObj = Instantiate(fadeInPrefeb, transform.position, transform.rotation);
                Destroy(fadeInGameObj, 1.1f);
            }

            isPlayFadeIn = false;
        }

        menuCanvas.SetActive(false);
        missionCanvas.SetActive(true);
        returnFromGame = false;
    }

    void waitForSwitch_Mission_to_Menu()
    {
        if (isBackFadeIn)
        {
            if (!returnFromGame)
            {
                fadeInGameObj = Instantiate(fadeInPrefeb, transform.position, transform.rotation);
                Destroy(fadeInGameObj, 1.1f);
            }

            isBackFadeIn = false;
        }

        menuCanvas.SetActive(true);
        missionCanvas.SetActive(false);
        returnFromGame = false;
    }
}
