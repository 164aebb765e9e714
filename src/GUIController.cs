/*
 * Runs the main menu. On Start it fills in missing PlayerPrefs with first-run defaults, sets the
 * sound and music toggles and audio state from the saved values, and unlocks level buttons up to
 * the saved count. Each public Btn_ method is a UI callback that first plays the click sound, then
 * opens or closes a panel, saves a setting, or starts a level. Choosing a level stores its number
 * in the static SelectedLevel, asks AdsManager for an interstitial, and loads the "Gameplay" scene
 * two seconds later. PlayerPreferencesCheck must run before the other Start steps because they
 * read keys it creates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIController : MonoBehaviour {

	/// <summary>
	/// Static, so it belongs to the class rather than to this menu object and keeps its value when
	/// the menu scene is unloaded. Btn_Level_Selected_Pressed writes it just before the scene
	/// change.
	/// </summary>
	public static int SelectedLevel;

	public GameObject Settings_Panel;
	public GameObject Help_Panel;
	public GameObject Quit_Panel;
	public GameObject Levels_Panel;
	/// <summary>
	/// Index 0 is the "sound on" graphic and index 1 the "sound off" graphic. Every method that
	/// touches them activates one and deactivates the other, so both entries must be assigned.
	/// </summary>
	public GameObject[] Btn_Sound;
	/// <summary>
	/// Paired like Btn_Sound: index 0 is shown while music plays and index 1 while it is paused.
	/// </summary>
	public GameObject[] Btn_Music;
	/// <summary>
	/// LevelsLockingUnlocking uses the children of this object in sibling order as the level
	/// buttons. Each child needs a Button and an Animator component.
	/// </summary>
	public GameObject Levels;
	/// <summary>
	/// Hidden while the level panel is open and shown again when the player backs out of it.
	/// </summary>
	public GameObject EnvironmentAndZombies;

	//AudioSources
	public AudioSource MainMenuBgMusicAS, MainMenuBtnClickAS;


	// Use this for initialization
	void Start () 
	{
		// Only touches AdsManager.defaultManager at startup.
		_ = AdsManager.defaultManager;
		// Runs first because a missing SOUND, MUSIC or LevelsUnlocked key reads as 0. Without
		// these defaults a first launch would start muted, with music paused and no level
		// unlocked.
		PlayerPreferencesCheck();
		SoundCheck ();
		MusicCheck ();
		// Reads LevelsUnlocked, which PlayerPreferencesCheck sets to 1 on the first run, so at
		// least the first button is enabled.
		LevelsLockingUnlocking ();
	}

	//Buttons
	public void Btn_Play_Pressed ()
	{
		// The click plays before the panel swap, so a sound is heard even though the clicked
		// button's panel changes.
		MainMenuBtnClickAS_Play ();
		Levels_Panel.SetActive (true);
		EnvironmentAndZombies.SetActive (false);
	}

	/// <summary>
	/// Undoes Btn_Play_Pressed in the reverse order.
	/// </summary>
	public void Btn_Play_Back_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		EnvironmentAndZombies.SetActive (true);
		Levels_Panel.SetActive (false);
	}

	public void Btn_Settings_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Settings_Panel.SetActive(true);
	}
	public void Btn_Settings_Exit_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Settings_Panel.SetActive(false);
	}
	public void Btn_SoundOn_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Btn_Sound [0].SetActive (true);
		Btn_Sound [1].SetActive (false);
		// AudioListener.volume is global, so 0 here also silences the click sound and the
		// background music, not just effects.
		AudioListener.volume = 1.0f;
		// Saved as 1/0, which SoundCheck reads on the next menu start. Save writes to disk at once
		// instead of waiting for Unity's own save points.
		PlayerPrefs.SetInt ("SOUND", 1);
		PlayerPrefs.Save ();
	}
	public void Btn_SoundOff_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Btn_Sound [1].SetActive (true);
		Btn_Sound [0].SetActive (false);
		AudioListener.volume = 0.0f;
		PlayerPrefs.SetInt ("SOUND", 0);
		PlayerPrefs.Save ();
	}
	public void Btn_MusicOn_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Btn_Music [0].SetActive (true);
		Btn_Music [1].SetActive (false);
		// Pause/UnPause keep the clip's playback position, so music resumes where it stopped
		// instead of restarting.
		MainMenuBgMusicAS.UnPause ();
		PlayerPrefs.SetInt ("MUSIC", 1);
		PlayerPrefs.Save ();
	}
	public void Btn_MusicOff_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Btn_Music [1].SetActive (true);
		Btn_Music [0].SetActive (false);
		MainMenuBgMusicAS.Pause ();
		PlayerPrefs.SetInt ("MUSIC", 0);
		PlayerPrefs.Save ();
	}
	public void Btn_Help_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Help_Panel.SetActive(true);
	}
	public void Btn_Help_Exit_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Help_Panel.SetActive (false);
	}
	/// <summary>
	/// Only plays the click sound; it has no other effect.
	/// </summary>
	public void Btn_Share_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
	}
	/// <summary>
	/// Only plays the click sound, like the share button.
	/// </summary>
	public void Btn_MoreGames_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
	}
	public void Btn_Quit_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Quit_Panel.SetActive (true);
		// The ad is requested while the quit dialog opens, so it can appear over the dialog before
		// the player confirms.
		AdsManager.defaultManager.ShowAdmobInterstitialAd();
	}
	public void Btn_Quit_Yes_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		// Application.Quit has no effect in the Unity editor, so this button does nothing visible
		// there.
		Application.Quit();
	}
	public void Btn_Quit_No_Pressed ()
	{
		MainMenuBtnClickAS_Play ();
		Quit_Panel.SetActive (false);
	}
	/// <summary>
	/// num comes from the button's OnClick argument and is stored without any range check.
	/// </summary>
	public void Btn_Level_Selected_Pressed (int num)
	{
		MainMenuBtnClickAS_Play ();
		SelectedLevel = num;
		AdsManager.defaultManager.ShowAdmobInterstitialAd ();
		// Invoke finds the method by its name string, so renaming Ads breaks the scene load
		// without a compile error. The 2-second delay puts the interstitial request ahead of the
		// scene change.
		Invoke ("Ads", 2f);
	}
	void Ads()
	{
		// The "Gameplay" scene must be listed in the build settings or LoadScene fails.
		SceneManager.LoadScene ("Gameplay");
	}

	/// <summary>
	/// Restores the sound toggle from the saved SOUND value. Only 1 and 0 are handled; any other
	/// stored value leaves the buttons and the volume as they were.
	/// </summary>
	void SoundCheck ()
	{
		if(PlayerPrefs.GetInt("SOUND")==1)
		{
			Btn_Sound [0].SetActive (true);
			Btn_Sound [1].SetActive(false);
			AudioListener.volume = 1.0f;
		}
		else if(PlayerPrefs.GetInt("SOUND")==0)
		{
			Btn_Sound [0].SetActive (false);
			Btn_Sound [1].SetActive(true);
			AudioListener.volume = 0.0f;
		}
	}
	/// <summary>
	/// Same pattern as SoundCheck, applied to the background music source using MUSIC.
	/// </summary>
	void MusicCheck ()
	{
		if(PlayerPrefs.GetInt("MUSIC")==1)
		{
			Btn_Music [0].SetActive (true);
			Btn_Music [1].SetActive(false);
			MainMenuBgMusicAS.UnPause ();
		}
		else if(PlayerPrefs.GetInt("MUSIC")==0)
		{
			Btn_Music [0].SetActive (false);
			Btn_Music [1].SetActive(true);
			MainMenuBgMusicAS.Pause ();
		}
	}

	/// <summary>
	/// Enables the first LevelsUnlocked children of Levels and turns on the Animator of the last
	/// one enabled. For example, LevelsUnlocked = 3 makes children 0, 1 and 2 interactable and
	/// animates child 2. The count must be at least 1 so ButtonPlaying is set, and no more than the
	/// child count or GetChild fails.
	/// </summary>
	void LevelsLockingUnlocking ()
	{
		GameObject ButtonPlaying = null;
		
		Debug.Log ("LevelsUnlocked: " + PlayerPrefs.GetInt ("LevelsUnlocked"));
		
		for (int i = 0; i <PlayerPrefs.GetInt ("LevelsUnlocked"); i++)
		{
			Levels.transform.GetChild (i).gameObject.GetComponent<Button>().interactable = true;
			
			ButtonPlaying = Levels.transform.GetChild(i).gameObject;
		}
		// ButtonPlaying holds the button from the loop's last pass, the highest-numbered unlocked
		// level.
		ButtonPlaying.GetComponent<Animator>().enabled = true;
	}

	//AudioPlayables
	public void MainMenuBtnClickAS_Play ()
	{
		// Play restarts the clip from the start, so quick clicks cut the previous click short
		// instead of layering.
		MainMenuBtnClickAS.Play ();
	}

	/// <summary>
	/// Seeds PlayerPrefs for a first run and resets a few menu flags on every launch. Settings use
	/// HasKey, which tells a missing key from a saved 0. Weapon, life and cash values use the
	/// FirstTimeSetGunValue flag instead, set at the end of the method.
	/// </summary>
	void PlayerPreferencesCheck ()
	{
		// HasKey keeps a player's saved "off" (0) from being overwritten back to 1 on the next
		// launch.
		if(!PlayerPrefs.HasKey("SOUND")){	PlayerPrefs.SetInt("SOUND", 1);}
		
		if(!PlayerPrefs.HasKey("MUSIC")){	PlayerPrefs.SetInt("MUSIC", 1);}
		
		if(!PlayerPrefs.HasKey("LevelsUnlocked")){	PlayerPrefs.SetInt("LevelsUnlocked", 1);}

		//Pref for MainMenu and Minimenu animstion, Intialization
		if((PlayerPrefs.GetInt("MenuAnim")==0) || (PlayerPrefs.GetInt("MenuAnim")==2))
		{
			// Stored 0 (also the value of a missing key) and 2 both become 1; any other value is
			// kept.
			PlayerPrefs.SetInt("MenuAnim",1);
		}

		//Pref for Mission menu, Intialization
		if((PlayerPrefs.GetInt("MissionAnim")==0))
		{
			// Only 0 (or a missing key) is replaced with 1.
			PlayerPrefs.SetInt("MissionAnim",1);
		}


		// Copies the saved value into the static mission_activation_anim.unlockPoint. A stored 0
		// is treated as missing: the static and the pref are both set to 1.
		if(PlayerPrefs.GetInt("unlockPoint") != 0)
		{
			mission_activation_anim.unlockPoint = PlayerPrefs.GetInt("unlockPoint");
		}
		else
		{
			mission_activation_anim.unlockPoint = 1;
			PlayerPrefs.SetInt("unlockPoint",mission_activation_anim.unlockPoint);
		}

		// Forced to 2 on every menu start, whatever value was saved before.
		PlayerPrefs.SetInt("MissionMenu",2);
		
		
		// Each check in this run needs the stored value to be 0 and FirstTimeSetGunValue to be 0,
		// so these defaults apply only until the last line of the method sets that flag to 1.
		// After that a stored 0 stays 0; for example, player_life_1 gets 200 on the first run
		// only.
		if(PlayerPrefs.GetFloat("player_life_1")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_1",200);
		}
		
		if(PlayerPrefs.GetFloat("player_life_2")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			// Writing 0 when the read already gave 0 creates the key with an explicit value,
			// because GetFloat also returns 0 for a missing key.
			PlayerPrefs.SetFloat("player_life_2",0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_3")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_3",0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_4")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_4",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_life_5")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_5",0);
		}		
		
		if(PlayerPrefs.GetFloat("player_life_6")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_6",0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_7")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_7",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_life_8")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_8",0);
		}
		
		if(PlayerPrefs.GetFloat("player_life_9")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_9",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_life_10")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_life_10",0);
		}
		
		
		// Same first-run pattern for player_cash_1 through 10, all set to 0.
		if(PlayerPrefs.GetFloat("player_cash_1")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_1",0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_2")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_2",0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_3")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_3",0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_4")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_4",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_cash_5")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_5",0);
		}		
		
		if(PlayerPrefs.GetFloat("player_cash_6")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_6",0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_7")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_7",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_cash_8")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_8",0);
		}
		
		if(PlayerPrefs.GetFloat("player_cash_9")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_9",0);
		}	
		
		if(PlayerPrefs.GetFloat("player_cash_10")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetFloat("player_cash_10",0);
		}
		
		
		
		// Slot 1 is the only m1911 ammo entry with a nonzero start (150); slots 2 to 10 are
		// written as 0.
		if(PlayerPrefs.GetInt("m1911_1_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_1_ammo",150);
		}
		
		if(PlayerPrefs.GetInt("m1911_2_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_2_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_3_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_3_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_4_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_4_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_5_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_5_ammo",0);
		}		
		
		if(PlayerPrefs.GetInt("m1911_6_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_6_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_7_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_7_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_8_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_8_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_9_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_9_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_10_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_10_ammo",0);
		}
		
		
		
		// Slot 1 is the only m1911 bullet entry with a nonzero start (10); the rest are 0.
		if(PlayerPrefs.GetInt("m1911_1_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_1_bullet",10);
		}
		
		if(PlayerPrefs.GetInt("m1911_2_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_2_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_3_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_3_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_4_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_4_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_5_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_5_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("m1911_6_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_6_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_7_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_7_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_8_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_8_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("m1911_9_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_9_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("m1911_10_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("m1911_10_bullet",0);
		}
		
		
		
		
		
		
		// The mp5 keys start at slot 2, not 1, and only slot 2 gets a nonzero ammo value (60).
		if(PlayerPrefs.GetInt("mp5_2_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_2_ammo",60);
		}
		
		if(PlayerPrefs.GetInt("mp5_3_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_3_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_4_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_4_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_5_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_5_ammo",0);
		}		
		
		if(PlayerPrefs.GetInt("mp5_6_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_6_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_7_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_7_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_8_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_8_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_9_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_9_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_10_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_10_ammo",0);
		}
		
		
		
		// mp5 slot 2 starts with 30 bullets; slots 3 to 10 start at 0.
		if(PlayerPrefs.GetInt("mp5_2_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_2_bullet",30);
		}
		
		if(PlayerPrefs.GetInt("mp5_3_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_3_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_4_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_4_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_5_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_5_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("mp5_6_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_6_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_7_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_7_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_8_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_8_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("mp5_9_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_9_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("mp5_10_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("mp5_10_bullet",0);
		}
		
		
		
		
		
		
		// The ak47 keys start at slot 4, which alone gets 45 ammo.
		if(PlayerPrefs.GetInt("ak47_4_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_4_ammo",45);
		}
		
		if(PlayerPrefs.GetInt("ak47_5_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_5_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("ak47_6_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_6_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("ak47_7_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_7_ammo",0);
		}		
		
		if(PlayerPrefs.GetInt("ak47_8_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_8_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("ak47_9_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_9_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("ak47_10_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_10_ammo",0);
		}
		
		
		
		// ak47 slot 4 starts with 30 bullets; later slots start at 0.
		if(PlayerPrefs.GetInt("ak47_4_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_4_bullet",30);
		}
		
		if(PlayerPrefs.GetInt("ak47_5_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_5_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("ak47_6_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_6_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("ak47_7_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_7_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("ak47_8_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_8_bullet",0);
		}
		
		if(PlayerPrefs.GetInt("ak47_9_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_9_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("ak47_10_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("ak47_10_bullet",0);
		}
		
		
		
		
		// The sniper keys start at slot 6, which gets 10 ammo.
		if(PlayerPrefs.GetInt("sniper_6_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_6_ammo",10);
		}
		
		if(PlayerPrefs.GetInt("sniper_7_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_7_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("sniper_8_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_8_ammo",0);
		}	
		
		if(PlayerPrefs.GetInt("sniper_9_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_9_ammo",0);
		}		
		
		if(PlayerPrefs.GetInt("sniper_10_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_10_ammo",0);
		}
		
		
		
		// Sniper slot 6 starts with 10 bullets; slots 7 to 10 start at 0.
		if(PlayerPrefs.GetInt("sniper_6_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_6_bullet",10);
		}
		
		if(PlayerPrefs.GetInt("sniper_7_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_7_bullet",0);
		}	
		
		if(PlayerPrefs.GetInt("sniper_8_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_8_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("sniper_9_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_9_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("sniper_10_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("sniper_10_bullet",0);
		}
		
		
		
		
		// The shootgun keys start at slot 8, which gets 25 ammo.
		if(PlayerPrefs.GetInt("shootgun_8_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_8_ammo",25);
		}
		
		if(PlayerPrefs.GetInt("shootgun_9_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_9_ammo",0);
		}
		
		if(PlayerPrefs.GetInt("shootgun_10_ammo")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_10_ammo",0);
		}	
		
		
		
		// Shootgun slot 8 starts with 20 bullets; slots 9 and 10 start at 0.
		if(PlayerPrefs.GetInt("shootgun_8_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_8_bullet",20);
		}
		
		if(PlayerPrefs.GetInt("shootgun_9_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_9_bullet",0);
		}		
		
		if(PlayerPrefs.GetInt("shootgun_10_bullet")==0 && PlayerPrefs.GetInt ("FirstTimeSetGunValue") == 0)
		{
			PlayerPrefs.SetInt("shootgun_10_bullet",0);
		}
			
		
		// Closes the first-run window for every FirstTimeSetGunValue check above, so later
		// launches never reseed those values. No Save follows, so this value reaches disk only at
		// Unity's normal save points, such as the Save call in a sound or music button.
		PlayerPrefs.SetInt ("FirstTimeSetGunValue", 1);
	}





}
