/*
 * Keeps two particle objects in step with two canvases, so each particle object is active exactly
 * when its canvas is. Start applies this once, and FixedUpdate applies it again every physics
 * step. Canvas switches made by other scripts are therefore followed within one physics step.
 */
using UnityEngine;

public class particleEffect : MonoBehaviour
{
    public GameObject menuCanvas;
    public GameObject missionCanvas;

    public GameObject missionParticle;
    public GameObject menuParticle;

    public AudioClip zoozooo;
    public AudioClip stamp;

    static bool isDoneBackZooZooo = false;
    static bool isDoneZooZooo = false;

    // Use this for initialization
    void Start()
    {
        if (menuCanvas.activeSelf)
        {
            menuParticle.SetActive(true);
        }
        else
        {
            menuParticle.SetActive(false);
        }

        if (missionCanvas.activeSelf)
        {
            missionParticle.SetActive(true);
        }
        else
        {
            missionParticle.SetActive(false);
        }

    }

    void FixedUpdate()
    {
        // Writes the active state on every step, even when it is unchanged.
        if (menuCanvas.activeSelf)
        {
            menuParticle.SetActive(true);
        }
        else
        {
            menuParticle.SetActive(false);
        }

        if (missionCanvas.activeSelf)
        {
            missionParticle.SetActive(true);
        }
        else
        {
            missionParticle.SetActive(false);
        }
    }
}
