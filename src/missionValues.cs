/*
 * On scene start, picks the active floor and moves the rigidbody to the chosen mission's start
 * point.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class missionValues : MonoBehaviour {
	public Transform[] mission;
	public buttons_control_canvas canvas;
	public GameObject floorA;
	public GameObject floorB;

	// Use this for initialization
	void Start () {
		
		if(buttons_control_canvas.noOfMissionStart > 5){
			floorA.SetActive(false);
			floorB.SetActive(true);
		}else{
			floorA.SetActive(true);
			floorB.SetActive(false);
		}
		
		// A mission number of 0 leaves the body where it was placed. Otherwise, mission must have
		// at least noOfMissionStart+1 entries.
		if(buttons_control_canvas.noOfMissionStart > 0)
			GetComponent<Rigidbody>().position = mission[buttons_control_canvas.noOfMissionStart].position;
		
	}

}
