/*
 * Each physics step sets img to the sprite of the first active gun, matching gun and gunImg by
 * position, so gun needs at least gunImg.Length entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class weaponchange_img_script : MonoBehaviour
{
    public GameObject[] gun;


    public Sprite[] gunImg;

    public static int index = 0;


    public static bool weapon_Change;
    public Image img;

    // Use this for initialization
    void Start()
    {
        index = 0;
        weapon_Change = false;

    }

    void FixedUpdate()
    {
        for (int i = 0; i < gunImg.Length; i++)
        {
            if (gun[i].activeSelf)
            {
                img.sprite = gunImg[i];
                break;
            }
        }
    }
}
