/*
 * Waits for one of the ten mission buttons, then zooms rectTrans and pans background toward that
 * mission's marker, spawning one fade-out object. While index is 0, Update polls the static flags
 * on buttons_control_canvas, and the first true flag from 1 to 10 sets index and Flag. Nothing
 * here resets index to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mission_Zoom_Script : MonoBehaviour 
{
	public RectTransform rectTrans;
	/// <summary>
	/// This array is indexed by mission number 1 to 10, so it needs at least 11 entries; element 0
	/// is never read.
	/// </summary>
	public Transform[] zoomObj;
	private int index;
	public Transform background;
	private float zoomDuration = 2.0f;
	private float zoomTime=0f;
	public float zoomSpeed = 0.02f;
	public float addX=20f;
	public float addY=8f;

	public bool Flag = false;

	/// <summary>
	/// Each axis uses a pair of latches: the branch that moves one way sets the flag that blocks
	/// the other, and once both flags are set, that axis stops moving.
	/// </summary>
	private bool xGreater = false;
	private bool xLess = false;
	private bool yGreater = false;
	private bool yLess = false;

	private bool isFadeout = false;
	public GameObject fadeoutPrefeb;
	public GameObject missionCanvas;
	public GameObject menuCanvas;

	public void Start()
	{
		index=0;
	}

	// Update is called once per frame
	void Update ()
	{
		if(index == 0)
		{  
			if(buttons_control_canvas.isMission_1_BtnClicked == true)
			{
				index=1;
				Flag = true;
			}else if(buttons_control_canvas.isMission_2_BtnClicked == true){
				index=2;
				Flag = true;
			}else if(buttons_control_canvas.isMission_3_BtnClicked == true){
				index=3;
				Flag = true;
			}else if(buttons_control_canvas.isMission_4_BtnClicked == true){
				index=4;
				Flag = true;
			}else if(buttons_control_canvas.isMission_5_BtnClicked == true){
				index=5;
				Flag = true;
			}else if(buttons_control_canvas.isMission_6_BtnClicked == true){
				index=6;
				Flag = true;
			}else if(buttons_control_canvas.isMission_7_BtnClicked == true){
				index=7;
				Flag = true;
			}else if(buttons_control_canvas.isMission_8_BtnClicked == true){
				index=8;
				Flag = true;
			}else if(buttons_control_canvas.isMission_9_BtnClicked == true){
				index=9;
				Flag = true;
			}else if(buttons_control_canvas.isMission_10_BtnClicked == true){
				index=10;
				Flag = true;
			}
		}else
		{
			
			zoomTime +=  Time.deltaTime;
			
			// localScale grows by zoomSpeed every frame until 2 seconds have passed, so the total
			// growth depends on how many frames fit into that time.
			if(zoomDuration > zoomTime)
				rectTrans.localScale = new Vector3(rectTrans.localScale.x + zoomSpeed, rectTrans.localScale.y+zoomSpeed, rectTrans.localScale.z+zoomSpeed);

			
			// ===== X-AXIS ======
			if(zoomObj[index].position.x >= 260 && xGreater == false){
				// The background moves in steps of addX while the target is at least addX from
				// 260, then in 1-unit steps. With addX 20, x 300 gives a step of 20; x 270 gives
				// 250, which is below 260, so the step is 1.
				if(zoomObj[index].position.x - addX >= 260)
					background.position = new Vector3(background.position.x - addX, background.position.y, background.position.z);
				else
					background.position = new Vector3(background.position.x - 1f, background.position.y, background.position.z);
				
				xLess = true;
			}else{
				xGreater = true;
			}
			
			if(zoomObj[index].position.x < 260 && xLess == false){
				if(zoomObj[index].position.x + addX < 260)
					background.position = new Vector3(background.position.x + addX, background.position.y, background.position.z);
				else
					background.position = new Vector3(background.position.x + 1f, background.position.y, background.position.z);
				
				xGreater = true;
			}else{
				xLess = true;
			}
			
			// ===== Y-AXIS ======
			if(zoomObj[index].position.y >= 200 && yGreater == false){
				if(zoomObj[index].position.y - addY > 200)
					background.position = new Vector3(background.position.x, background.position.y - addY, background.position.z);
				else
					background.position = new Vector3(background.position.x, background.position.y - 1f, background.position.z);
				
				yLess = true;
			}else{
				yGreater = true;
			}
			
			if(zoomObj[index].position.y < 200 && yLess == false){
				if(zoomObj[index].position.y + addY < 200)
					background.position = new Vector3(background.position.x, background.position.y + addY, background.position.z);
				else
					background.position = new Vector3(background.position.x, background.position.y + 1f, background.position.z);
				
				yGreater = true;
			}else{
				yLess = true;
			}

			if(isFadeout == false) {
				GameObject obj = Instantiate(fadeoutPrefeb,transform.position,transform.rotation);
				// The object is destroyed after 2.1 seconds, just after the 2-second zoom ends,
				// and isFadeout keeps it to a single instance.
				Destroy(obj,2.1f);
				isFadeout = true;
			}
		}
	}
}
