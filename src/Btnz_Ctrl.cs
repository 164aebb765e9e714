/*
 * Holds a shared static index and a button reference; OnClick compares the button's name, and
 * waitForDisableIsMove clears FPSrotateScript.isMoveable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Btnz_Ctrl : MonoBehaviour {
	
	public static int  index=0;
	public GameObject buttonClick;
	// Use this for initialization
	void Start () {
		
	}

	void OnClick()
	{
		if(buttonClick.name=="switch")
		{
		}
        if(buttonClick.name == "reload")
        {
        }
        if(buttonClick.name=="fire")
        {
		}
	}

	void waitForDisableIsMove()
	{
		FPSrotateScript.isMoveable=false;
	}
}
