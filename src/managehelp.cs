/*
 * Eases the Animator's "back" float toward 0.2 while help is open, and snaps it to 0 otherwise.
 */
using UnityEngine;

public class managehelp : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {

		if(buttons_control_canvas.isHelpBtnClicked == true)
		{
			GetComponent<Animator>().SetFloat("back",0.2f,0.2f,Time.deltaTime);		
		}else{
			GetComponent<Animator>().SetFloat("back",0f,0f,Time.deltaTime);		
		}	
	}
}
