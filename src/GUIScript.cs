/*
 * Draws the player HUD: a health slider, an injury texture while a zombie hit is flagged, kill and
 * cash counts, and the ammo text. Health flows one way through the static tempHitPoint, which
 * zombies lower and Update copies onto the player each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIScript : MonoBehaviour
{
	public Texture injuredImage;
	public static float tempHitPoint=1;
	public static bool isAttack;

	public FPSPlayer fpsPlayerScript;
	public Slider health;

	public static int remainBullet;
	public static int totalBullet;
	public GameObject katanaActivateText;
	public GameObject reloadBtnDisableForKatana;

	public Text text_Killed;
	public Text text_bullet;
	public Text text_cash;
	public FPSPlayer fpsPlayer;

	public GameObject noCashText;

	void Start()
	{
		isAttack = false;
		tempHitPoint = fpsPlayerScript.hitPoints;
	}

	void Update ()
	{
		// Copies the shared value over hitPoints every frame, so direct changes to hitPoints
		// elsewhere last only until the next Update.
		fpsPlayerScript.hitPoints = tempHitPoint;
		float shownHitPoints = fpsPlayerScript.hitPoints < 0 ? 0 : fpsPlayerScript.hitPoints;
		health.value = shownHitPoints / fpsPlayerScript.maximumHitPoints;
	}

	void OnGUI()
	{
		if(isAttack && !buttons_control_canvas.isPaused)
		{
			GUI.DrawTexture(new Rect(Screen.width*0.1f, Screen.height*0.4f, Screen.height*0.7f, Screen.height*0.4f), injuredImage);
		}

		text_Killed.text = "" + ZombiCtrlScript.noOfDeath;
		text_cash.text = "$ " + ZombiCtrlScript.noOfCash;

		if(!katanaActivateText.activeSelf)
		{
			text_bullet.text = "" + remainBullet + "/" + totalBullet;
			reloadBtnDisableForKatana.SetActive(true);
		}
		else
		{
			text_bullet.text = "1 / 1";
			reloadBtnDisableForKatana.SetActive(false);
		}
	}
}
