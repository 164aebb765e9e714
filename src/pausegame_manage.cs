/*
 * Maps the Escape key to pause or resume through buttons_control_canvas, choosing by its static
 * isPaused flag.
 */
using UnityEngine;

public class pausegame_manage : MonoBehaviour {

    public buttons_control_canvas canvas;
    public GameObject missionFailedDialog;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape) )
        {
            // Escape does nothing while the mission-failed dialog is showing.
            if (!missionFailedDialog.activeSelf)
            {
                if (!buttons_control_canvas.isPaused)
                {
                    canvas.Pause_Btn_Clicked();
                }
                else
                {
                    canvas.Resume_Btn_Clicked();
                }
            }
            
        }
	}
}
