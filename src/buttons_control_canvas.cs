/*
 * Handles the button callbacks for the menu, pause screen, purchases and mission selection, and
 * keeps most of its state in public static flags, which outlive scene loads. Each mission handler
 * first checks the unlock level, the back flag and whether a mission has already started. It then
 * loads scene 1 right away with LoadLevelAsync, or, when scene 1 is already loaded, schedules the
 * loading image and the load through Invoke. While an async load runs, Update animates the loading
 * text and copies the load progress to the slider. Pause, resume, restart and retry change
 * Time.timeScale, and restart and retry both use noOfMissionStart to replay the last mission.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// reload_Btn_Clicked plays its clip through GetComponent&lt;AudioSource&gt;(), so the object this
/// is attached to needs an AudioSource for that sound to play.
/// </summary>
public class buttons_control_canvas : MonoBehaviour {
    /// <summary>
    /// Only waitForShowLoadingImg writes this in this class, setting it to true once the delayed
    /// loading image appears.
    /// </summary>
    public bool hide_baner;
    public GameObject pause_btn;
    public GameObject mission_complete_dialog;
    public GameObject mission_failed_dialog;
    public GameObject pause_game_dialog;
    public GameObject setting_dialog;
    public GameObject help_dialog;	
    public GameObject mission_canvas;

    public GameObject loadingImg;
    public GameObject quitCanvas;
    public Slider slider;
    /// <summary>
    /// Static, so it keeps its value across scene loads. Start and Resume_Btn_Clicked set it to
    /// false, and Pause_Btn_Clicked sets it to true.
    /// </summary>
    public static bool isPaused = false;

    public GameObject camera;
    public Transform startingPoint;

    /// <summary>
    /// These click flags are public static and survive scene loads. Start resets most of them, but
    /// it leaves isPlayBtnClicked and isBackBtnClicked as they were set before the load, so
    /// Menu_Btn_Clicked and Mission_Btn_Clicked can pass their values to the next scene.
    /// </summary>
    public static bool isPlayBtnClicked = false;
    public static bool isPauseBtnClicked = false;
    public static bool isBackBtnClicked = false;

    public static bool isSettingBtnClicked = false;
    public static bool isHelpBtnClicked = false;

    //  Sound and Help Exit btns

    public static bool isSoundExitBtnClicked = false;
    public static bool isHelpExitBtnClicked = false;

    //  sound buttons

    public static bool isSoundBtnClicked = false;
    public static bool isMusicBtnClicked = false;

    public static bool isQuitCanvasShow = false;

    /// <summary>
    /// Null until a mission load starts. Once it is set, Update drives the loading text and the
    /// slider from it every frame.
    /// </summary>
    AsyncOperation ao;

    //menu level buttons

    public static bool isMission_1_BtnClicked = false;
    public static bool isMission_2_BtnClicked = false;
    public static bool isMission_3_BtnClicked = false;
    public static bool isMission_4_BtnClicked = false;
    public static bool isMission_5_BtnClicked = false;
    public static bool isMission_6_BtnClicked = false;
    public static bool isMission_7_BtnClicked = false;
    public static bool isMission_8_BtnClicked = false;
    public static bool isMission_9_BtnClicked = false;
    public static bool isMission_10_BtnClicked = false;

    /// <summary>
    /// Number of the last mission started, from 1 to 10. Restart_Btn_Clicked dispatches on it, and
    /// Retry_Btn_Clicked uses it to index an 11-entry table, so it has to stay within 0 to 10.
    /// </summary>
    public static int noOfMissionStart = 1;

    public AudioClip missionSound;
    public AudioClip unlockMissionSound;
    public GameObject LoadingCanvas;
    public Text loadingText;
    /// <summary>
    /// Index into txt, kept between 0 and 3 by the wrap in Update.
    /// </summary>
    int loadingTextIndex = 0;
    /// <summary>
    /// Counts frames for the current dot step, from 0 to 10, before the text moves to the next
    /// entry.
    /// </summary>
    int loadingTime = 0;
    bool temp = true;
    string[] txt = { "Loading.", "Loading..", "Loading...", "Loading....", };


    // game buttons

    public FPSPlayer fpsPlayerScript;
    public GameObject noAmmo;
    public GameObject reload;
    public GameObject noCash;
    public GameObject purchseText;
    public PlayerWeapons playerWeapon;
    public GameObject weaponAddedCanvas;
    public GameObject congratsCanvas;

    /// <summary>
    /// Per-instance guard: after a mission handler succeeds, it blocks every mission handler and
    /// Back_Btn_Clicked until Restart_Btn_Clicked or Play_Btn_Clicked sets it back to false.
    /// </summary>
    bool missionStart = false;

    /// <summary>
    /// The purchase handlers set these to true to report their result. Nothing in this class resets
    /// them.
    /// </summary>
    public static bool isPurchase = false;
    public static bool isNoEnoughCash = false;
    public FPSPlayer fpsPlayer; //health
    public Button settingBtn, helpBtn, playBtn, shareBtn, moreBtn;
    public ScrollRect scrollRect, missionScrollRect;

    private float myTimer;
    public AudioClip noAmmoSound;
    public GameObject[] moreGamesList;
    // Use this for initialization
    void Start() {
        // The property is read only so that its getter runs when the scene starts. The value
        // itself is discarded.
        _ = AdsManager.defaultManager;
        // Static fields outlive scene loads, so each scene's Start clears the pause, dialog, sound
        // and mission flags left over from the previous scene.
        isPaused = false;
        isPauseBtnClicked = false;
        isSettingBtnClicked = false;
        isHelpBtnClicked = false;
        isSoundExitBtnClicked = false;
        isSoundBtnClicked = false;
        isMusicBtnClicked = false;

        isMission_1_BtnClicked = false;
        isMission_2_BtnClicked = false;
        isMission_3_BtnClicked = false;
        isMission_4_BtnClicked = false;
        isMission_5_BtnClicked = false;
        isMission_6_BtnClicked = false;
        isMission_7_BtnClicked = false;
        isMission_8_BtnClicked = false;
        isMission_9_BtnClicked = false;
        isMission_10_BtnClicked = false;

        // If the key is missing, soundEffects keeps whatever value it already had.
        if (PlayerPrefs.HasKey("DeathSoundEffect")) {     // if key exists
            MyAudioSettings.soundEffects = PlayerPrefs.GetInt("DeathSoundEffect");
        }
    }


    // Update is called once per frame
    void Update() {
        myTimer += Time.deltaTime;

        // The text cycles through the entries of txt, wrapping from the last back to the first.
        // Example: at 60 fps each dot step shows for about 11 frames, roughly 0.18 s.
        if (ao != null) {
            // In scenes where no load was started, ao is null and this block is skipped. While a
            // load runs, the text is refreshed every frame from the current index.
            loadingText.text = txt[loadingTextIndex];
            if (loadingTime < 10)
                loadingTime++;
            else {
                if (loadingTextIndex != txt.Length - 1)
                    loadingTextIndex++;
                else
                    loadingTextIndex = 0;
                loadingTime = 0;
            }
            // ao.progress rises from 0 toward 1 as the scene loads, and the slider fills with it.
            slider.value = ao.progress;
        }
    }

    //  In Game Buttons

    public void Pause_Btn_Clicked() {
        // Pausing is refused while the weapon-added canvas or the congrats canvas is showing.
        if (weaponAddedCanvas.activeSelf == false && congratsCanvas.activeSelf == false) {
            pause_btn.SetActive(false);
            pause_game_dialog.SetActive(true);

            // A tiny nonzero scale nearly freezes scaled time. Invoke delays and other scaled
            // timers stall until Resume_Btn_Clicked or another handler sets the scale back to 1.
            Time.timeScale = 0.00001f;
            isPaused = true;

            isPauseBtnClicked = true;

            PlaySound.PauseBgMusic();
            // An interstitial ad is requested on every pause that is accepted.
            AdsManager.defaultManager.ShowAdmobInterstitialAd();
        }
    }
    /// <summary>
    /// Reverses each change Pause_Btn_Clicked made: the button and dialog visibility, isPaused,
    /// isPauseBtnClicked, the time scale and the background music.
    /// </summary>
    public void Resume_Btn_Clicked() {
        pause_btn.SetActive(true);
        pause_game_dialog.SetActive(false);
        isPaused = false;

        Time.timeScale = 1;
        isPauseBtnClicked = false;

        PlaySound.BgMusicCheck();
    }
    /// <summary>
    /// Clears isBackBtnClicked and missionStart first, because the mission handler it calls rejects
    /// the click while either is set. If noOfMissionStart is outside 1 to 10, nothing is restarted.
    /// </summary>
    public void Restart_Btn_Clicked() {

        pause_game_dialog.SetActive(false);
        mission_complete_dialog.SetActive(false);
        pause_btn.SetActive(false);
        switch_Canvas_script_Menu.returnFromGame = true;
        isBackBtnClicked = false;
        missionStart = false;
        // The time scale goes back to 1 before the handler runs, because its in-scene branch uses
        // Invoke delays. At 0.00001, the 2.0 s delay would take about 200,000 real seconds.
        Time.timeScale = 1;
        if (noOfMissionStart == 1)
            mission_1_Btn_Clicked();
        else if (noOfMissionStart == 2)
            mission_2_Btn_Clicked();
        else if (noOfMissionStart == 3)
            mission_3_Btn_Clicked();
        else if (noOfMissionStart == 4)
            mission_4_Btn_Clicked();
        else if (noOfMissionStart == 5)
            mission_5_Btn_Clicked();
        else if (noOfMissionStart == 6)
            mission_6_Btn_Clicked();
        else if (noOfMissionStart == 7)
            mission_7_Btn_Clicked();
        else if (noOfMissionStart == 8)
            mission_8_Btn_Clicked();
        else if (noOfMissionStart == 9)
            mission_9_Btn_Clicked();
        else if (noOfMissionStart == 10)
            mission_10_Btn_Clicked();

    }

    void hideMyAds() {
    }

    /// <summary>
    /// Writes 2 under MissionMenu, loads scene 1 and then calls Back_Btn_Clicked. The load takes
    /// effect after the current frame, so that call still runs on this instance, and it acts only
    /// if this instance's missionStart is false.
    /// </summary>
    public void Menu_Btn_Clicked() {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("MissionMenu", 2);
        isPlayBtnClicked = false;
        isBackBtnClicked = true;
        ZooZooo_StampSoundScript.isDoneZooZooo = false;
        switch_Canvas_script_Menu.returnFromGame = true;
        Application.LoadLevel(1);
        Back_Btn_Clicked();
    }

    /// <summary>
    /// Mirrors Menu_Btn_Clicked, but writes 1 under MissionMenu, sets isPlayBtnClicked instead of
    /// isBackBtnClicked, clears canvasGAmeSwitch.flag and ends with Play_Btn_Clicked. That call
    /// changes anything only while the help and setting flags are false.
    /// </summary>
    public void Mission_Btn_Clicked() {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("MissionMenu", 1);
        isBackBtnClicked = false;
        isPlayBtnClicked = true;
        ZooZooo_StampSoundScript.isDoneZooZooo = true;
        canvasGAmeSwitch.flag = false;
        switch_Canvas_script_Menu.returnFromGame = true;
        Application.LoadLevel(1);
        Play_Btn_Clicked();
    }


    /// <summary>
    /// Replays the current mission, read back from FPSrotateScript.CurrentMission. Deaths and cash
    /// are zeroed rather than loaded from PlayerPrefs. For example, noOfMissionStart 6 picks entry
    /// 6 of the waypoint table, which is 8, the same value mission_6_Btn_Clicked sets. Entry 0 is a
    /// filler so that mission numbers can index the table directly.
    /// </summary>
    public void Retry_Btn_Clicked() {
        GUIController.SelectedLevel = FPSrotateScript.CurrentMission;

        mission_failed_dialog.SetActive(false);
        // Retry shows the pause button again, while Restart_Btn_Clicked hides it.
        pause_btn.SetActive(true);
        Time.timeScale = 1;
        ZombiCtrlScript.noOfDeath = 0;
        ZombiCtrlScript.noOfCash = 0;
        setPositionZombie();
        // The waypoint index goes back to the one the mission's handler starts it at.
        moveTONextPoint.index = new int[] { 0, 0, 1, 2, 4, 5, 8, 9, 10, 11, 12 }[noOfMissionStart];

        // The load happens after this frame, so the flags, the camera and the look-angle resets
        // below still act on the current scene.
        Application.LoadLevel(1);
        isPlayBtnClicked = true;
        isPaused = false;

        // The camera is pointed at startingPoint, and the static SmoothMouseLook angles are zeroed
        // so that the old view does not carry over, since statics survive the load.
        camera.transform.LookAt(startingPoint);
        SmoothMouseLook.rotationX = 0;
        SmoothMouseLook.rotationY = 0;

        PlaySound.BgMusicCheck();
    }

    void setPositionZombie() {
    }

    /// <summary>
    /// Only sets the static flag. No weapon is changed in this class.
    /// </summary>
    public void Switch_Btn_Clicked() {
        weaponchange_img_script.weapon_Change = true;
    }



    //	  Main Canvas buttons

    public void Play_Btn_Clicked() {
        // Ignored while the help or setting dialog is open. It writes 2 under MenuAnim, while
        // Back_Btn_Clicked and home_Btn_Clicked write 1.
        if (isHelpBtnClicked == false && isSettingBtnClicked == false) {
            PlayerPrefs.SetInt("MenuAnim", 2);
            isPlayBtnClicked = true;
            isBackBtnClicked = false;
            isSoundExitBtnClicked = false;
            missionStart = false;
        }
    }

    /// <summary>
    /// Works as a toggle: a second call while settings are open closes them through
    /// sound_Exit_Btn_Clicked. It is blocked while help is open or after play was pressed.
    /// </summary>
    public void setting_Btn_Clicked() {
        if (isHelpBtnClicked == false && isPlayBtnClicked == false) {
            if (isSettingBtnClicked == true)
                sound_Exit_Btn_Clicked();
            else {
                isSettingBtnClicked = true;
                isSoundExitBtnClicked = false;

                setting_dialog.SetActive(true);
                // settingBtn stays enabled so that the same button can close the dialog, while the
                // other four buttons and the scroll view are locked.
                settingBtn.enabled = true;
                shareBtn.enabled = false;
                playBtn.enabled = false;
                helpBtn.enabled = false;
                moreBtn.enabled = false;
                scrollRect.enabled = false;
            }
        }
    }
    // sound_exit_btn
    public void sound_Exit_Btn_Clicked() {
        // The buttons unlock at once, but the dialog stays visible for 0.5 s of scaled time before
        // waitForSoundDialog hides it.
        isSoundExitBtnClicked = true;
        isSettingBtnClicked = false;

        settingBtn.enabled = true;
        shareBtn.enabled = true;
        playBtn.enabled = true;
        helpBtn.enabled = true;
        moreBtn.enabled = true;
        scrollRect.enabled = true;

        // Invoke finds the method by its name, so renaming waitForSoundDialog stops the dialog
        // from closing without any compile error.
        Invoke("waitForSoundDialog", 0.5f);
    }
    /// Back_Btn
    public void Back_Btn_Clicked() {
        // Ignored after a mission has started on this instance.
        if (!missionStart) {
            PlayerPrefs.SetInt("MenuAnim", 1);
            isBackBtnClicked = true;
            isPlayBtnClicked = false;
            isSoundExitBtnClicked = false;
        }
    }
    //Home Btn
    public void home_Btn_Clicked() {
        // Unlike Back_Btn_Clicked, this runs without any guard. It restores the normal time scale
        // and the saved sound setting, then loads scene 0.
        PlayerPrefs.SetInt("MenuAnim", 1);
        isBackBtnClicked = true;
        isPlayBtnClicked = false;
        isSoundExitBtnClicked = false;

        Time.timeScale = 1;

        switch_Canvas_script_Menu.returnFromGame = true;
        if (PlayerPrefs.HasKey("DeathSoundEffect"))
            MyAudioSettings.soundEffects = PlayerPrefs.GetInt("DeathSoundEffect");

        Application.LoadLevel(0);
    }

    /// <summary>
    /// Hides the quit prompt, clears the help and quit flags, re-enables the five menu buttons and
    /// rechecks the background music.
    /// </summary>
    public void no_Quit_Btn_Clicked() {
        quitCanvas.SetActive(false);
        isHelpBtnClicked = false;
        isQuitCanvasShow = false;
        settingBtn.enabled = true;
        helpBtn.enabled = true;
        playBtn.enabled = true;
        moreBtn.enabled = true;
        shareBtn.enabled = true;

        PlaySound.BgMusicCheck();
    }
    public void yes_Quit_Btn_Clicked() {
        Application.Quit();
    }



    // help buttons

    public void help_Btn_Clicked() {
        // Follows the same toggle rule as setting_Btn_Clicked, and is blocked by the setting and
        // play flags.
        if (isSettingBtnClicked == false && isPlayBtnClicked == false) {
            if (isHelpBtnClicked == true)
                help_Exit_Btn_Clicked();
            else {
                isHelpBtnClicked = true;
                isHelpExitBtnClicked = false;
                help_dialog.SetActive(true);

                // Unlike settings, helpBtn is disabled here too, so the dialog is normally closed
                // through help_Exit_Btn_Clicked.
                settingBtn.enabled = false;
                shareBtn.enabled = false;
                playBtn.enabled = false;
                helpBtn.enabled = false;
                moreBtn.enabled = false;
                scrollRect.enabled = false;
            }
        }
    }
    public void help_Exit_Btn_Clicked() {
        isHelpExitBtnClicked = true;
        isHelpBtnClicked = false;

        settingBtn.enabled = true;
        shareBtn.enabled = true;
        playBtn.enabled = true;
        helpBtn.enabled = true;
        moreBtn.enabled = true;
        scrollRect.enabled = true;

        // The dialog is hidden 0.5 s later by waitForHelpDialog, which Invoke looks up by name.
        Invoke("waitForHelpDialog", 0.5f);
    }


    //	  game canvas buttons


    public void reload_Btn_Clicked() {
        // The current weapon is weaponOrder[childNum]. The popup appears only when its ammo plus
        // bulletsLeft is zero: ammo 0 and bulletsLeft 0 show it, while ammo 0 and bulletsLeft 3 do
        // nothing. No reload happens here.
        if ((playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo + playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft) == 0) {
            // Popups are spawned at this object's position and rotation and destroyed 0.4 s later.
            GameObject noAmmoClone = Instantiate(noAmmo, transform.position, transform.rotation);
            Destroy(noAmmoClone, 0.4f);
            // The sound plays only when soundEffects is exactly 1.
            if (MyAudioSettings.soundEffects == 1) {
                GetComponent<AudioSource>().PlayOneShot(noAmmoSound, 1f);
            }
        }
    }

    public void share_Btn_Clicked() {
        Application.Quit();
    }

    public void more_Btn_Clicked() {
    }

    public void fire_Btn_Clicked() {
        // With no ammo at all, the no-ammo popup takes priority. Otherwise the static
        // WeaponBehavior.noAmmo flag shows the reload popup for 0.5 s. No shot is fired by this
        // method.
        if ((playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo + playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft) == 0) {
            GameObject noAmmoClone = Instantiate(noAmmo, transform.position, transform.rotation);
            Destroy(noAmmoClone, 0.4f);
        }

        else if (WeaponBehavior.noAmmo == true) {
            GameObject reloadClone = Instantiate(reload, transform.position, transform.rotation);
            Destroy(reloadClone, 0.5f);
        }
    }

    //		purchase_btn

    public void bullet_Purchase_Btn_Clicked() {
        // Each purchase costs 200 cash and adds ammo according to the weapon object's exact name:
        // M1911 10, MP5 30, AK47 20, Sniper 5, Shotgun 5. For example, 350 cash with the MP5
        // leaves 150 and adds 30 ammo.
        if (ZombiCtrlScript.noOfCash >= 200) {
            if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "M1911") {
                playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 10;
                ZombiCtrlScript.noOfCash -= 200;
            }
            else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "MP5") {
                playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 30;
                ZombiCtrlScript.noOfCash -= 200;
            }
            else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "AK47") {
                playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 20;
                ZombiCtrlScript.noOfCash -= 200;
            }
            else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "Sniper") {
                playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 5;
                ZombiCtrlScript.noOfCash -= 200;
            }
            else if (playerWeapon.weaponOrder[playerWeapon.childNum].name == "Shotgun") {
                playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().ammo += 5;
                ZombiCtrlScript.noOfCash -= 200;
            }
            GameObject purchaseClone = Instantiate(purchseText, transform.position, transform.rotation);
            Destroy(purchaseClone, 0.5f);
            isPurchase = true;
        }
        else {
            // Below 200 cash, nothing changes except the no-cash popup and the isNoEnoughCash
            // flag.
            GameObject noCashClone = Instantiate(noCash, transform.position, transform.rotation);
            Destroy(noCashClone, 0.5f);
            isNoEnoughCash = true;
        }
    }

    public void health_Purchase_Btn_Clicked() {
        // Does nothing, and shows no popup, when hit points are already at their maximum.
        if (fpsPlayer.hitPoints < fpsPlayer.maximumHitPoints) {
            if (ZombiCtrlScript.noOfCash >= 200) {
                // 200 cash adds 50 to GUIScript.tempHitPoint, not to fpsPlayer.hitPoints directly.
                GUIScript.tempHitPoint += 50;
                ZombiCtrlScript.noOfCash -= 200;
                GameObject purchaseClone = Instantiate(purchseText, transform.position, transform.rotation);
                Destroy(purchaseClone, 0.5f);
                isPurchase = true;
            }
            else {
                GameObject noCashClone = Instantiate(noCash, transform.position, transform.rotation);
                Destroy(noCashClone, 0.5f);
                isNoEnoughCash = true;
            }
        }
    }

    //		Missions (Levels)


    public void mission_1_Btn_Clicked() {
        // The guard needs unlockPoint of at least 1, no back press and no mission started on this
        // instance. If any part fails, the locked sound plays instead. Missions 2 to 10 repeat
        // this pattern with their own numbers.
        if (mission_activation_anim.unlockPoint >= 1 && isBackBtnClicked == false && missionStart == false) {
            // When scene 1 is already loaded, the loading image appears after 2 s and the load
            // starts 0.5 s after that, both through Invoke and measured in scaled time.
            if (Application.loadedLevel == 1) {       //in game level
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {                           //in menu level
                // Otherwise the mission canvas is swapped for the loading image and scene 1 starts
                // loading at once.
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;

                // SelectedLevel carries the mission number into the scene being loaded.
                GUIController.SelectedLevel = 1;
                // LoadLevelAsync finishes on later frames, so the statics set further down are in
                // place before the new scene starts.
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_1_BtnClicked = true;
            noOfMissionStart = 1;
            FPSrotateScript.CurrentMission = noOfMissionStart;


            Time.timeScale = 1;
            ZombiCtrlScript.noOfDeath = 0;
            // GetFloat returns 0 when the key is missing, so a mission with no saved cash starts
            // with 0.
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
            moveTONextPoint.index = 0;
            // Set near the end so that any further mission click on this instance is rejected by
            // the guard.
            missionStart = true;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_2_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 2 && isBackBtnClicked == false && missionStart == false) {
            // In this branch the mission number is read only later, by waitForLoadLevel, so
            // noOfMissionStart and CurrentMission below must be set in this same call.
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {                           
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 2;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }

            isMission_2_BtnClicked = true;
            noOfMissionStart = 2;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            // Each mission starts with a preset death count and waypoint index: mission 2 starts
            // at 9 deaths and index 1, mission 3 at 21 and 2, and so on.
            ZombiCtrlScript.noOfDeath = 9;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
            moveTONextPoint.index = 1;
            missionStart = true;
            // Missions 2 to 10 also lock the mission list's scroll view, while mission 1 leaves it
            // enabled.
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_3_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 3 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {                           
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 3;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }

            isMission_3_BtnClicked = true;
            noOfMissionStart = 3;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            // Starting deaths for missions 1 to 10 are 0, 9, 21, 34, 49, 66, 81, 92, 104 and 119.
            // Starting waypoint indices are 0, 1, 2, 4, 5, 8, 9, 10, 11 and 12, which the table in
            // Retry_Btn_Clicked has to match.
            ZombiCtrlScript.noOfDeath = 21;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
            moveTONextPoint.index = 2;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_4_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 4 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {                               
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 4;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_4_BtnClicked = true;
            noOfMissionStart = 4;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            ZombiCtrlScript.noOfDeath = 34;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
            moveTONextPoint.index = 4;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_5_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 5 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 5;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_5_BtnClicked = true;
            noOfMissionStart = 5;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            ZombiCtrlScript.noOfDeath = 49;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
            moveTONextPoint.index = 5;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_6_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 6 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {   
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 6;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_6_BtnClicked = true;
            noOfMissionStart = 6;
            FPSrotateScript.CurrentMission = noOfMissionStart;


            ZombiCtrlScript.noOfDeath = 66;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
            // Mission 6 jumps from index 5 to 8, the largest step between two missions.
            moveTONextPoint.index = 8;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_7_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 7 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 7;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_7_BtnClicked = true;
            noOfMissionStart = 7;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            ZombiCtrlScript.noOfDeath = 81;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
            moveTONextPoint.index = 9;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_8_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 8 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 8;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }
            isMission_8_BtnClicked = true;
            noOfMissionStart = 8;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            ZombiCtrlScript.noOfDeath = 92;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
            moveTONextPoint.index = 10;
            missionStart = true;
            missionScrollRect.enabled = false;

            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_9_Btn_Clicked() {
        if (mission_activation_anim.unlockPoint >= 9 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 9;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }

            isMission_9_BtnClicked = true;
            noOfMissionStart = 9;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            // Here cash is set after the waypoint and the flags. None of these steps reads
            // another's result, so their order does not change the outcome.
            ZombiCtrlScript.noOfDeath = 104;
            moveTONextPoint.index = 11;
            missionStart = true;
            missionScrollRect.enabled = false;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    public void mission_10_Btn_Clicked() {
        // The last mission, which needs unlockPoint 10 or more.
        if (mission_activation_anim.unlockPoint >= 10 && isBackBtnClicked == false && missionStart == false) {
            if (Application.loadedLevel == 1) {
                Invoke("waitForShowLoadingImg", 2.0f);
                Invoke("waitForLoadLevel", 2.5f);
            }
            else {
                mission_canvas.SetActive(false);
                loadingImg.SetActive(true);
                ZombiCtrlScript.noOfAttackZombi = 0;
                Time.timeScale = 1;
                GUIController.SelectedLevel = 10;
                ao = Application.LoadLevelAsync(1);
                slider.value = ao.progress;
            }

            isMission_10_BtnClicked = true;
            noOfMissionStart = 10;
            FPSrotateScript.CurrentMission = noOfMissionStart;

            ZombiCtrlScript.noOfDeath = 119;
            moveTONextPoint.index = 12;
            missionStart = true;
            missionScrollRect.enabled = false;
            ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
            PlaySound.PlayClipAtPoint(missionSound, transform.position, MyAudioSettings.soundEffects);
        }
        else
            PlaySound.PlayClipAtPoint(unlockMissionSound, transform.position, MyAudioSettings.soundEffects);
    }

    /// <summary>
    /// Invoked 2 s after a mission click in scene 1. It runs the same canvas, loading-image and
    /// attack-count steps the menu branch runs at once, and also sets hide_baner.
    /// </summary>
    void waitForShowLoadingImg() {
        hide_baner = true;

        mission_canvas.SetActive(false);
        loadingImg.SetActive(true);
        ZombiCtrlScript.noOfAttackZombi = 0;
    }

    /// <summary>
    /// Invoked 0.5 s after waitForShowLoadingImg. It takes the mission from CurrentMission rather
    /// than from a parameter, so the mission set by the click is the one that loads.
    /// </summary>
    void waitForLoadLevel() {
        GUIController.SelectedLevel = FPSrotateScript.CurrentMission;
        Time.timeScale = 1;
        ao = Application.LoadLevelAsync(1);
        slider.value = ao.progress;
    }

    /// <summary>
    /// Called by name through Invoke from sound_Exit_Btn_Clicked.
    /// </summary>
    void waitForSoundDialog() {
        setting_dialog.SetActive(false);
    }

    /// <summary>
    /// Called by name through Invoke from help_Exit_Btn_Clicked.
    /// </summary>
    void waitForHelpDialog() {
        help_dialog.SetActive(false);
    }

    /// <summary>
    /// These handlers only set static flags, which Start clears in the next scene.
    /// </summary>
    public void music_Btn_Clicked() {
        isMusicBtnClicked = true;
    }

    public void sound_Btn_Clicked() {
        isSoundBtnClicked = true;
    }
}
