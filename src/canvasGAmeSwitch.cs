/*
 * Holds two canvas references and a static flag that Mission_Btn_Clicked sets to false.
 */
using UnityEngine;

public class canvasGAmeSwitch : MonoBehaviour
{

    public GameObject mission_canvas;
    public GameObject menu_canvas;
    public static bool flag = true;
    // Use this for initialization
    void Start()
    {
    }
    void FixedUpdate()
    {
    }
}
