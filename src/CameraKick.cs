using UnityEngine;
using UnityEngine.UI;
using System;

public class CameraKick : MonoBehaviour
{

    //The gun object
    public GameObject gun; //Gun Mesh Object

    [HideInInspector]
    public GameObject playerObj; //Current Player Object. Automatically set during runtime.
    private Transform myTransform; //Transform of the current script

    [HideInInspector]
    public Vector3 bobAngles = new Vector3(0f, 0f, 0f);

    //Camera motion multipliers
    [HideInInspector]
    public float CameraYawAmt; 	//Amount the camera rolls left and right while in sprint mode, or free air mode
    [HideInInspector]
    public float CameraPitchAmt;
    [HideInInspector]
    public float CameraRollAmt;	//Amount the camera tilts left and right while rotating towards a wall
    [HideInInspector]
    public float dampOriginX;	//Damp distance of the camera pivot behind the player controller object. Controls how much the camera lags behind the player.
    [HideInInspector]
    public float dampOriginY; //Damp distance on the Y axis

    //Camera landing bounce effect
    private bool landState; //Bool used to control the landing animation
    private float landStartTime;	//Landing animation start timer
    private float landElapsedTime;	//Landing animation elapsed time timer 
    private float landValue;	//Amount of landing animation effect
    private float gunDown;	//Amount of gun droping down with the landing animation

    private float returnSpeed = 4f; //Speed at which the camera passes back into the normal position
    private float landTime = 0.35f;	//Time in which the camera bounces when landing
    private float landAmt = 20f;	//Amount the camera bounces when landing

    public static bool playerIsDead, disableAnim;
    public static bool isDeadDone = true;
    public Animator anim;
    public static bool isSoundEffectOn = true;
    public GameObject missionFailedGUI, gamePlayGUI,blackImg;
    public buttons_control_canvas can_btn;

    public AudioClip playerDeathSound, playerHurtSound;
    public GameObject fadeout, fadeIn;
    bool retryMission = true;
    Rect rect;
    bool waitToContinue;
    public static bool fireRectDisable;
    public Button retryBtn;
    bool showAd;

    // Use this for initialization
    void Start()
    {
        _ = AdsManager.defaultManager;
        //Transform of the current script
        myTransform = transform;
        //Player in live mode
        playerIsDead = false;
        disableAnim = false;

        isDeadDone = true;
        fireRectDisable = false;
        showAd = true;
    }

    void FixedUpdate()
    {
		// Runs the death sequence once. isDeadDone stays false afterwards, and the check on
		// missionFailedGUI stops it from firing again while the failed screen is showing.
		if (playerIsDead == true && isDeadDone == true && missionFailedGUI.activeSelf == false) 
		{
			anim.enabled = true;
			playerIsDead = false;
			isDeadDone = false;
			fireRectDisable = true;
			GameObject instantiatedPrefab = Instantiate (fadeout, transform.position, transform.rotation);
			Destroy (instantiatedPrefab, 1.6f);

			// The death sound has to play before soundEffects is zeroed below, or it would be
			// muted.
			if (MyAudioSettings.soundEffects == 1) 
			{
				GetComponent<AudioSource> ().PlayOneShot (playerDeathSound, 1.0f);
			}
			// The player's sound setting is stored under DeathSoundEffect before it is cleared, so
			// the earlier value is not lost.
			PlayerPrefs.SetInt ("DeathSoundEffect", MyAudioSettings.soundEffects);
			MyAudioSettings.soundEffects = 0;
			buttons_control_canvas.isPaused = true;
			// Both calls fire 1.5 s after death, just before the 1.6 s fade-out object is
			// destroyed, so the screen has no unfaded gap.
			Invoke ("waitForMissionFailedGUI", 1.5f);
			Invoke ("fadeInFunc",1.5f);
		}

		if (disableAnim == true) {
			anim.enabled = false;
		}
	}

	void fadeInFunc()
	{
		GameObject instantiatedPrefab = Instantiate (fadeIn, transform.position, transform.rotation);
		Destroy (instantiatedPrefab, 1.6f);
	}

    void waitForMissionFailedGUI()
    {
		gamePlayGUI.SetActive (false);
		missionFailedGUI.SetActive (true);
		// From here on, FixedUpdate turns the animator off on every step, even though the death
		// branch switched it on.
		disableAnim = true;
        PlayerPrefs.SetInt("MissionMenu",1);
        can_btn.Back_Btn_Clicked();
		// Retry becomes usable 1.5 s after the failed screen appears, which is 3 s after death.
		Invoke ("waitForTimeScaleZero", 1.5f);
		AdsManager.defaultManager.ShowAdmobInterstitialAd ();
    }

	void waitForTimeScaleZero()
	{
		waitToContinue = true;
		retryBtn.enabled = true;
	}

    void Update()
    {
        //Reference to our player
        FPSRigidBodyWalker walker = playerObj.GetComponent<FPSRigidBodyWalker>();
        Ironsights ironsights = playerObj.GetComponent<Ironsights>();
        FPSPlayer player = playerObj.GetComponent<FPSPlayer>();

        //Damp the camera from the player
        Vector3 dampPos = playerObj.transform.position + playerObj.transform.right * dampOriginX + new Vector3(0, dampOriginY, 0);
        Camera.main.transform.parent.position = dampPos;
        Camera.main.transform.position = dampPos;

        //Restore the camera back into position speed
        if (Time.timeSinceLevelLoad < 1f)
            returnSpeed = 32f;
        else
            returnSpeed = 4f;

        //Restore speed reset to defaults
        myTransform.localRotation = Quaternion.Slerp(myTransform.localRotation, Quaternion.identity, Time.smoothDeltaTime * returnSpeed);

        //Add in the bob angles and camera motion multipliers
        Camera.main.transform.localEulerAngles = new Vector3(Camera.main.transform.localEulerAngles.x - bobAngles.x + CameraPitchAmt * Time.deltaTime * 75f, Camera.main.transform.localEulerAngles.y + CameraYawAmt * Time.deltaTime * 75f, Camera.main.transform.localEulerAngles.z - bobAngles.z + CameraRollAmt * Time.deltaTime * 75f);

        //LANDING BOUNCE ANIMATION SETUP BELOW!!!
        landElapsedTime = Time.time - landStartTime;

        //Check and setup the landing bounce effect for our main camera
        if (walker.fallingDistance < 1.25f && !walker.jumping)
        {

            // The start time is taken only on the first grounded frame. Resetting it every frame
            // would keep the bounce at its start.
            if (landState == false)
            {
                landStartTime = Time.time;
                landState = true;
            }

        }
        else if (landState && landElapsedTime >= landTime)
            landState = false;


        //Setup up our landing bounce accordingly
        if (landElapsedTime < landTime)
        {
            // With landTime 0.35 and landAmt 20, landValue falls for 0.175 s to about -3.5, then
            // rises back toward 0.
            if (landElapsedTime > landTime / 2f)
                landValue += landAmt * Time.deltaTime;
            else
                landValue -= landAmt * Time.deltaTime;
        }
        else
        {
            // Forcing the value to 0 removes any drift left by uneven frame times.
            landValue = 0f;
        }

        //Drop the gun with the landing bounce
        if (!player.zoomed)
            gunDown = landValue / 96f;
        else
            gunDown = landValue / 192f;

        // For example, -3.5/96 gives a gun drop of about -0.036, and half that when zoomed.
        ironsights.jumpAmt = gunDown;
    }
}
