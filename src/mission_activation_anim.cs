/*
 * Shows mission unlock progress and handles Escape. Start restores unlockPoint and swaps in active
 * sprites, Update sets the back flags on Escape, and FixedUpdate enables the animator once this
 * object's sprite name contains "unlock".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class mission_activation_anim : MonoBehaviour {
	public static int unlockPoint = 1;
	public Animator anim;
	public  Image[] img;
	public Sprite[] activeImg;
	public GameObject missionCanvas;
	public GameObject menuCanvas;
	private bool quitCanvasShow=false;
	 
	// Use this for initialization
	void Start () {
		// A stored 0, which is also what GetInt returns for a missing key, keeps the default value
		// of 1.
		if(PlayerPrefs.GetInt("unlockPoint")!=0)
			unlockPoint = PlayerPrefs.GetInt("unlockPoint");
		
		if(img.Length!=0)
		for(int ctr =0;ctr < img.Length; ctr ++)
		{
			if(unlockPoint>ctr)
			{
				img[ctr].sprite = activeImg[ctr];
			}else{
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && missionCanvas != null && missionCanvas.activeSelf == true )
		{
			PlayerPrefs.SetInt("MenuAnim",1);
			buttons_control_canvas.isBackBtnClicked = true;
			buttons_control_canvas.isPlayBtnClicked = false;
		}
		
	}

	void FixedUpdate () 
	{

		if(GetComponent<Image>().sprite.name.Contains("unlock"))
			anim.enabled=true;
	}
}
