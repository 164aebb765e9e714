/*
 * Runs a mission-based zombie session from the player's camera object. At start it reads the
 * selected mission, places the player and turns the view toward that mission's next point,
 * activates the mission's zombie group and matching level scene, and restores sound, music and
 * pistol ammo from PlayerPrefs. Each frame Update polls static flags on ZombiCtrlScript: LevelUp
 * starts MoveToNextPt, which walks the player on, saves ammo and cash and opens a congratulation
 * or weapon-awarded pop-up, and ZombieDead schedules SpawnNewZombie. A click anywhere closes open
 * pop-ups, reactivates the zombie group and restores time scale. Missions 7 and 16 roll over to 10
 * and 20 through MoveToNextLevel, which swaps the level scene and plays a scripted walk-in.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Has to share its GameObject with SmoothMouseLook, because the start coroutine enables that
/// component through gameObject.GetComponent rather than through camCtrlStript.
/// </summary>
public class FPSrotateScript : MonoBehaviour
{
    float rotationSpeed = 5;
    bool flag = true, flag2 = true;
    /// <summary>
    /// Copied from GUIController.SelectedLevel at start and used as the index into PlayerPos and
    /// ZombiesPos. Start's level branches treat 0-9 as level 1, 10-19 as level 2 and 20-29 as level
    /// 3.
    /// </summary>
    public static int CurrentMission;
    public static int KillCount;
    public Transform[] PlayerPos;
    public Transform[] ZombiesPos;
    /// <summary>
    /// Holds the count of zombies in the active group. Update passes the value it holds at the
    /// moment of each death to SpawnNewZombie, which uses it to pick the next child to switch on.
    /// </summary>
    public static int ZombiesRemainingInTheHood;
    /// <summary>
    /// Has 30 slots. Start fills only the slots for missions 0-6, 10-15 and 20-26, and all other
    /// slots stay 0.
    /// </summary>
    public static int[] ZombiesGroupsCount;
    /// <summary>
    /// Three scene roots, one per level: index 0 for missions 0-9, 1 for 10-19 and 2 for 20-29.
    /// Start and MoveToNextLevel keep exactly one of them active.
    /// </summary>
    public GameObject[] LevelsGO;

    //---------- Adding new Weapon
    public GameObject m1911Gun, mp5Gun, ak47Gun, sniperGun, shootGun;


    /// <summary>
    /// Used only by MoveToNextLevel. FadeIn covers the scene swap, and FadeOut is shown once the
    /// player stands at the new level's first point.
    /// </summary>
    public GameObject FadeIn, FadeOut;
    /// <summary>
    /// Set true only by the mission-10 walk-in, from when its congratulation pop-up opens until the
    /// player reaches the third point, so that clicks during the walk cannot close it.
    /// </summary>
    private bool DontDisablePopupBool = false;

    public static int positionNo = 0;
    public SmoothMouseLook camCtrlStript;
    public GameObject PlayerGO;
    public FPSRigidBodyWalker player;
    /// <summary>
    /// Read in Update. When it is false the walker gets forward input 1, and when it is true the
    /// walker gets 0.
    /// </summary>
    public static bool isMoveable = true;


    public PlayerWeapons playerWeapon;
    public WeaponBehavior weaponBehaviour;

    //variable for adding weapons

    public GameObject canvas_add_weapon,canvas_congratulation;
	public Image setAddedWeaponImg,congtatesImage;
    public Sprite mp5Sprite,ak47Sprite,sniperSprite,shootgunSprite;
    /// <summary>
    /// A rectangle covering the whole screen in pixel coordinates, set in Start. Update tests
    /// Input.mousePosition against it, so any click on the screen counts as dismissing a pop-up.
    /// </summary>
    public Rect weaponAdded;
    public Text weaponNametext;
    public Image weaponAddedImg;

    /// <summary>
    /// Set true 0.5 s after a pop-up is shown, through waitToContinueTrue. Set false 3 s after any
    /// click inside weaponAdded, through waitForToContinueFalse.
    /// </summary>
    private bool waitToContinue = false;
    /// <summary>
    /// Set true in Start and cleared the first time a weapon-awarded pop-up is dismissed.
    /// </summary>
    private bool showAd = false;

    public AudioSource MainMenuBgMusicAS, MainMenuBtnClickAS;
    
    void Start()
    {
  
       // A coroutine runs synchronously up to its first yield. CurrentMission is therefore already
       // set from GUIController.SelectedLevel when SettingUpZombiesPosition reads it on the next
       // line.
       StartCoroutine(SettingUpStartPlayerPosition());
       SettingUpZombiesPosition();
       SoundCheck();
       MusicCheck();
       //Load all the zombie count acc to there misssion count
       
       ZombiesGroupsCount = new int[30];
       // Only missions 0-6, 10-15 and 20-26 are counted, so ZombiesPos needs a group for each of
       // those indices. Any other index is left at 0.
       for (int i = 0; i < ZombiesGroupsCount.Length; i++)
       {
           if ((i >= 0 && i <= 6)||(i>=10 && i<=15) || (i>=20 && i<=26))
           {
               ZombiesGroupsCount[i] = ZombiesPos[i].childCount;
             
           }
       }

       //sync the 400 ammo guns to the previous gun wit out charge
       if (m1911Gun.GetComponent<WeaponBehavior>().ammo + m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("m1911_2_ammo") + PlayerPrefs.GetInt("m1911_2_bullet"))
       {
           // Pistol ammo is synced by comparing total rounds, magazine plus reserve. For example,
           // live 30 ammo plus 10 bullets gives 40, which beats a saved 20 plus 5 (25), so 30 and
           // 10 are written to PlayerPrefs.
           PlayerPrefs.SetInt("m1911_2_ammo", m1911Gun.GetComponent<WeaponBehavior>().ammo);
           PlayerPrefs.SetInt("m1911_2_bullet", m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft);
       }
       else
       {
           // When the saved total is equal or larger, the weapon takes the saved values. For
           // example, a saved 50 plus 10 replaces a live 30 plus 10.
           m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_2_ammo");
           m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_2_bullet");
       }

       weaponAdded = new Rect(0, 0, Screen.width, Screen.height);
       showAd = true;
       // This overwrites the child count that SettingUpZombiesPosition stored a few lines earlier.
       // The first deaths in a session are therefore measured against 7, not against the group's
       // size.
       ZombiesRemainingInTheHood = 7;
       // Only level 1 turns fog on, and the other two branches turn it off. A mission outside 0-29
       // leaves all three roots and the fog setting unchanged.
       if(CurrentMission >= 0 && CurrentMission < 10)
       {
       //Activating game level 1  
           LevelsGO[0].SetActive(true);
           LevelsGO[1].SetActive(false);
           LevelsGO[2].SetActive(false);
           RenderSettings.fog = true;
       }
       else if(CurrentMission >9  && CurrentMission <20 )
       {
           LevelsGO[0].SetActive(false);
           LevelsGO[1].SetActive(true);
           LevelsGO[2].SetActive(false);
		   RenderSettings.fog = false;
       }
       else if(CurrentMission > 19 && CurrentMission < 30)
       {
           LevelsGO[0].SetActive(false);
           LevelsGO[1].SetActive(false);
           LevelsGO[2].SetActive(true);
		   RenderSettings.fog = false;
       }
    }

    /// <summary>
    /// Places the player for the selected mission and turns this object toward a facing point. The
    /// loop adds 0.1 per pass until it reaches 3.5, which is about 35 passes. Each pass waits 0.005
    /// s, which in practice means about one pass per frame. Each pass slerps by deltaTime × 10 and
    /// then zeroes pitch and roll, so only the heading changes.
    /// </summary>
    IEnumerator SettingUpStartPlayerPosition()
    {
        CurrentMission = GUIController.SelectedLevel;
        float turnCounter = 0;
        // Missions without a case here (7-9 and 16 upward) place nothing and do not turn. For
        // those missions the coroutine ends at once and enables mouse look.
        switch(GUIController.SelectedLevel)
        {
            case 0:
              // In level 1, mission n starts at PlayerPos[n] and faces PlayerPos[n + 1].
              player.transform.position = PlayerPos[0].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[1].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 1:
              player.transform.position = PlayerPos[1].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[2].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 2:
              player.transform.position = PlayerPos[2].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[3].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 3:
              player.transform.position = PlayerPos[3].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[4].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 4:
              player.transform.position = PlayerPos[4].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[5].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 5:
              player.transform.position = PlayerPos[5].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[6].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 6:
              player.transform.position = PlayerPos[7].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[7].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            //LevelTWO
            case 10:
              // All level-2 missions start at PlayerPos[12] and face PlayerPos[mission + 3]. For
              // example, mission 11 faces PlayerPos[14].
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[13].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 11:
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[14].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 12:
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[15].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 13:
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[16].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 14:
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[17].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
            case 15:
              player.transform.position = PlayerPos[12].position;
              while(turnCounter <3.5f)
              {
                 turnCounter+=0.1f;
                 yield return new WaitForSeconds(0.005f);
                 transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[18].position - transform.position), Time.deltaTime * 10.0f);
                 transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
              }  
              break;
        }

        // Mouse look is switched on only after the scripted turn has finished, so the two never
        // drive the rotation at the same time.
        gameObject.GetComponent<SmoothMouseLook>().enabled = true;
    }
    /// <summary>
    /// Requires ZombiesPos to hold a group for CurrentMission. The group's children are the
    /// individual zombies, and their number becomes the remaining count.
    /// </summary>
    void SettingUpZombiesPosition()
    {
        ZombiesPos[CurrentMission].gameObject.SetActive(true);
        ZombiesRemainingInTheHood = ZombiesPos[CurrentMission].childCount;
    }
    void waitForToContinueFalse()
    {
        waitToContinue = false;
    }
    void Update()
    {
		
    
	   // Any left click or touch closes whichever pop-up is open, unless DontDisablePopupBool is
	   // set during the level-2 entry walk. GetMouseButtonDown is true only on the frame the button
	   // goes down, so holding it runs this block once.
	   if (weaponAdded.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && DontDisablePopupBool == false)
        {   
			
           // The animator's "weapon" float is dropped to 0 immediately and the canvas is hidden
           // 0.3 s later. Invoke runs on scaled time, and timeScale goes back to 1 in the same
           // block, so that delay passes at normal speed.
           if (canvas_congratulation.activeSelf)
            {
		   	congtatesImage.GetComponent<Animator>().SetFloat("weapon", 0.0f, 0.0f, Time.deltaTime);
                Invoke("CongratulationFalse", 0.3f);
                // The mission's zombie group is switched on only when the pop-up is dismissed.
                // Fighting therefore waits for the player's click.
                ZombiesPos[CurrentMission].gameObject.SetActive(true);
                ZombiesRemainingInTheHood = ZombiesPos[CurrentMission].childCount;
                MainMenuBtnClickAS_Play();
                Time.timeScale = 1;
            }
            // Not an else branch: if both pop-ups are open, one click closes both and plays the
            // click sound twice.
            if(canvas_add_weapon.activeSelf)
            {	
			weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.0f, 0.0f, Time.deltaTime);
                Invoke("addWeaponFalse", 0.3f);
                ZombiesPos[CurrentMission].gameObject.SetActive(true);
                ZombiesRemainingInTheHood = ZombiesPos[CurrentMission].childCount;
                MainMenuBtnClickAS_Play();
                Time.timeScale = 1;
                if (showAd)
                {
                    showAd = false;
                }
            }
            // This is scheduled on every click inside the rectangle, even when no pop-up was open.
            Invoke("waitForToContinueFalse", 3.0f);
        }
        if(ZombiCtrlScript.LevelUp == true)
        {
            // The flag is cleared before starting the coroutine, so each time LevelUp is raised
            // exactly one MoveToNextPt starts.
            ZombiCtrlScript.LevelUp = false;
            StartCoroutine(MoveToNextPt());
        }
        if(ZombiCtrlScript.ZombieDead == true)
        {
            ZombiCtrlScript.ZombieDead = false;
            if(ZombiesRemainingInTheHood > 0)
            {
             // The count is captured now, before SpawnNewZombie's 1.5 s wait. A count of 0 starts
             // no spawn at all.
             StartCoroutine(SpawnNewZombie(ZombiesRemainingInTheHood));   
            }
           
        }
        if (isMoveable == false)
        {
            player.inputY = 1;
        }else
        {
            player.inputY = 0;
        }

   }
    /// <summary>
    /// The child index is computed as childCount − remainingAtDeath + 2. For a group of 10 with 7
    /// remaining this gives index 5, which is switched on. With 2 or fewer remaining the index
    /// reaches 10 or more and nothing spawns. Activating a child that is already active has no
    /// further effect.
    /// </summary>
    IEnumerator SpawnNewZombie(int remainingAtDeath)
    {
        yield return new WaitForSeconds(1.5f);
        if(ZombiesPos[CurrentMission].childCount-remainingAtDeath + 2 < ZombiesPos[CurrentMission].childCount)
        {
             ZombiesPos[CurrentMission].GetChild(ZombiesPos[CurrentMission].childCount-remainingAtDeath + 2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Yielding zero seconds resumes on the next frame. The walks below move the player toward
    /// PlayerPos[CurrentMission] until it is within 1.25 units of it.
    /// </summary>
    IEnumerator MoveToNextPt()
    {
        yield return new WaitForSeconds(0.0f);

        // The step is computed once, from that frame's deltaTime, and reused for every move. At 60
        // fps it is about 0.083 units per pass, one pass every 0.015 s or more.
        float speed = 5.0f;
        // Move our position a step closer to the target.
        float step = speed * Time.deltaTime;

        // Missions 10-19 take no walk here, and neither do missions 24 and 26. Their player
        // position is set by MoveToNextLevel or stays where it is.
        if (CurrentMission < 10)
        {
            while (Vector3.Distance(player.transform.position, PlayerPos[CurrentMission].position) > 1.25f)
            {
                yield return new WaitForSeconds(0.015f);
                player.transform.position = Vector3.MoveTowards(player.transform.position, PlayerPos[CurrentMission].position, step);
            }
        }
        else if (CurrentMission >= 20 && CurrentMission <= 30)
        {
            // Missions 24 and 26 do not walk.
            if (CurrentMission != 24 && CurrentMission != 26)
            {
                while (Vector3.Distance(player.transform.position, PlayerPos[CurrentMission].position) > 1.25f)
                {
                    yield return new WaitForSeconds(0.015f);
                    player.transform.position = Vector3.MoveTowards(player.transform.position, PlayerPos[CurrentMission].position, step);
                }
            }
        }
        // After its own walk, mission 6 continues on to PlayerPos[7].
        if (CurrentMission == 6)
        {
            while (Vector3.Distance(player.transform.position, PlayerPos[CurrentMission + 1].position) > 1.25f)
            {
                yield return new WaitForSeconds(0.015f);
                player.transform.position = Vector3.MoveTowards(player.transform.position, PlayerPos[CurrentMission + 1].position, step);
            }
        }
        // Missions 7 and 16 hand over to the next level. MoveToNextLevel runs alongside this
        // coroutine, which goes on to save ammo and reach the switch with 10 or 20, values that
        // have no case there.
        if (CurrentMission == 7)
        {
            Debug.Log("NEXT Babe");
            CurrentMission = 10;
            StartCoroutine(MoveToNextLevel());
        }
        if (CurrentMission == 16)
        {
            Debug.Log("NEXT Babe 2");
            CurrentMission = 20;
            StartCoroutine(MoveToNextLevel());
        }


        //Saving ammo after every mission
        if (m1911Gun.GetComponent<WeaponBehavior>().ammo + m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("m1911_2_ammo") + PlayerPrefs.GetInt("m1911_2_bullet"))
        {
            // The pistol only ever raises its saved values here; Start is where saved pistol
            // values are loaded back into the weapon.
            PlayerPrefs.SetInt("m1911_2_ammo", m1911Gun.GetComponent<WeaponBehavior>().ammo);
            PlayerPrefs.SetInt("m1911_2_bullet", m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft);
        }
        // The other guns sync both ways. The larger total, live or saved, wins, and the saved pair
        // is copied into the weapon when it is equal or larger.
        if (mp5Gun.GetComponent<WeaponBehavior>().ammo + mp5Gun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("mp5_2_ammo") + PlayerPrefs.GetInt("mp5_2_bullet"))
        {
            PlayerPrefs.SetInt("mp5_2_ammo", mp5Gun.GetComponent<WeaponBehavior>().ammo);
            PlayerPrefs.SetInt("mp5_2_bullet", mp5Gun.GetComponent<WeaponBehavior>().bulletsLeft);
        }else
        {
            mp5Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_2_ammo");
            mp5Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_2_bullet");
        }
        if (ak47Gun.GetComponent<WeaponBehavior>().ammo + ak47Gun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("ak47_4_ammo") + PlayerPrefs.GetInt("ak47_4_bullet"))
        {
            PlayerPrefs.SetInt("ak47_4_ammo", ak47Gun.GetComponent<WeaponBehavior>().ammo);
            PlayerPrefs.SetInt("ak47_4_bullet", ak47Gun.GetComponent<WeaponBehavior>().bulletsLeft);
        }
        else
        {
            ak47Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_4_ammo");
            ak47Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_4_bullet");
        }
        if (sniperGun.GetComponent<WeaponBehavior>().ammo + sniperGun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("sniper_6_ammo") + PlayerPrefs.GetInt("sniper_6_bullet"))
        {
            PlayerPrefs.SetInt("sniper_6_ammo", sniperGun.GetComponent<WeaponBehavior>().ammo);
            PlayerPrefs.SetInt("sniper_6_bullet", sniperGun.GetComponent<WeaponBehavior>().bulletsLeft);
        }
        else
        {
            sniperGun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_6_ammo");
            sniperGun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_6_bullet");
        }
        if (shootGun.GetComponent<WeaponBehavior>().ammo + shootGun.GetComponent<WeaponBehavior>().bulletsLeft > PlayerPrefs.GetInt("shootgun_8_ammo") + PlayerPrefs.GetInt("shootgun_8_bullet"))
        {
            PlayerPrefs.SetInt("shootgun_8_ammo", shootGun.GetComponent<WeaponBehavior>().ammo);
            PlayerPrefs.SetInt("shootgun_8_bullet", shootGun.GetComponent<WeaponBehavior>().bulletsLeft);
        }
        else
        {
            shootGun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_8_ammo");
            shootGun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_8_bullet");
        }

        // Cash is saved only when it exceeds the stored amount, so the saved value never goes down
        // here.
        if (ZombiCtrlScript.noOfCash > PlayerPrefs.GetFloat("player_cash_2"))
        {
            PlayerPrefs.SetFloat("player_cash_2", ZombiCtrlScript.noOfCash);
        }


        // Most missions just show the congratulation pop-up. Missions 3, 5, 13 and 23 award MP5,
        // AK47, Sniper and Shot Gun and select weapon slots 3, 4, 6 and 5. Mission 6 shows no
        // pop-up, so it switches its zombie group on directly, since no click will do it.
        switch (CurrentMission)
        {
            case 1:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
             break;
            case 2:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 3:
                // haveWeapon is set before SelectWeapon runs. The animator float 0.2 is above the
                // 0.1 that timeScaleZero tests when deciding whether to nearly stop time.
                mp5Gun.GetComponent<WeaponBehavior>().haveWeapon = true;
                canvas_add_weapon.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
            weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0.2f, Time.deltaTime);
                weaponNametext.text = "MP5";
                setAddedWeaponImg.sprite = mp5Sprite;
			
                // The coroutine is started on playerWeapon, so it belongs to that component rather
                // than to this one.
                playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
                break;
            case 4:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 5:
                ak47Gun.GetComponent<WeaponBehavior>().haveWeapon = true;
                canvas_add_weapon.SetActive(true);
                 Invoke("waitToContinueTrue", 0.5f);
            weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0.2f, Time.deltaTime);
                weaponNametext.text = "AK47";
                setAddedWeaponImg.sprite = ak47Sprite;
                playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
                break;
            case 6:
                ZombiesPos[CurrentMission].gameObject.SetActive(true);
                ZombiesRemainingInTheHood = ZombiesPos[CurrentMission].childCount;
                break;
            //For Level 2
            case 11:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 12:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 13:
                 sniperGun.GetComponent<WeaponBehavior>().haveWeapon = true;
                canvas_add_weapon.SetActive(true);
                 Invoke("waitToContinueTrue", 0.5f);
 		weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0.2f, Time.deltaTime);
                weaponNametext.text = "Sniper";
                setAddedWeaponImg.sprite = sniperSprite;
                playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
                break;
            case 14:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 15:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            //For Level 3
            case 21:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 22:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 23:
                shootGun.GetComponent<WeaponBehavior>().haveWeapon = true;
                canvas_add_weapon.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                weaponAddedImg.GetComponent<Animator>().SetFloat("weapon", 0.2f, 0.2f, Time.deltaTime);
                weaponNametext.text = "Shot Gun";
                setAddedWeaponImg.sprite = shootgunSprite;
                playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
                break;
            case 24:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 25:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
            case 26:
                canvas_congratulation.SetActive(true);
                Invoke("waitToContinueTrue", 0.5f);
                break;
        }
    }
    //end of move
    IEnumerator MoveToNextLevel()
    {
        // As in MoveToNextPt, the step distance is fixed from the deltaTime of the frame on which
        // the coroutine starts.
        float speed = 5.0f;
        // Move our position a step closer to the target.
        float step = speed * Time.deltaTime;
        float turnCounter = 0;
        // The sequence waits 1 s, shows FadeIn, and waits another 1 s before swapping the level
        // roots, so the swap happens under the fade. Only the level-2 branch changes fog.
        yield return new WaitForSeconds(1.0f);
        FadeIn.SetActive(true); 
        yield return new WaitForSeconds(1.0f);
        if (CurrentMission > 0 && CurrentMission < 10) 
        {
            LevelsGO[0].SetActive(true);
            LevelsGO[1].SetActive(false);
            LevelsGO[2].SetActive(false);
        }
        else if (CurrentMission > 9 && CurrentMission < 20)
        {
            LevelsGO[0].SetActive(false);
            LevelsGO[1].SetActive(true);
            LevelsGO[2].SetActive(false);

            RenderSettings.fog = false;

        }
        else if (CurrentMission > 19 && CurrentMission < 30)
        {
            LevelsGO[0].SetActive(false);
            LevelsGO[1].SetActive(false);
            LevelsGO[2].SetActive(true);
        }


        // Mission 10 runs a walk-in. The player is placed at PlayerPos[10] and turns about 35
        // steps toward [11]. The fade is swapped, and after 1 s the congratulation pop-up opens
        // and is locked open. The player then walks to [11], turns about 20 steps toward [12] and
        // walks to [12].
        if (CurrentMission == 10)
        {
            player.transform.position = PlayerPos[CurrentMission].position;

            while (turnCounter < 3.5f)
            {
                turnCounter += 0.1f;
                yield return new WaitForSeconds(0.005f);
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[CurrentMission + 1].position - transform.position), Time.deltaTime * 10.0f);
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            }
            FadeIn.SetActive(false);
            FadeOut.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            canvas_congratulation.SetActive(true);
            DontDisablePopupBool = true;
            Invoke("waitToContinueTrue", 0.5f);
            yield return new WaitForSeconds(0.5f);
            while (Vector3.Distance(player.transform.position, PlayerPos[CurrentMission + 1].position) > 1.25f)
            {
                yield return new WaitForSeconds(0.015f);
                player.transform.position = Vector3.MoveTowards(player.transform.position, PlayerPos[CurrentMission + 1].position, step);
            }
            turnCounter = 0;
            // DontRotateAutomatically is held on SmoothMouseLook only during the second turn and
            // walk, and is cleared at the end together with the pop-up lock.
            SmoothMouseLook.DontRotateAutomatically = true;
            
            while (turnCounter < 2.0f)
            {
                turnCounter += 0.1f;
                yield return new WaitForSeconds(0.005f);
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[CurrentMission + 2].position - transform.position), Time.deltaTime * 10.0f);
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            }
            while (Vector3.Distance(player.transform.position, PlayerPos[CurrentMission + 2].position) > 1.25f)
            {
                yield return new WaitForSeconds(0.015f);
                player.transform.position = Vector3.MoveTowards(player.transform.position, PlayerPos[CurrentMission + 2].position, step);
            }
            DontDisablePopupBool = false;
            SmoothMouseLook.DontRotateAutomatically = false;
        }
        else if (CurrentMission == 20)
        {
            // Mission 20 uses a shorter turn (about 15 steps) toward PlayerPos[21] and shows its
            // pop-up unlocked. It takes no walk.
            player.transform.position = PlayerPos[CurrentMission].position;

            while (turnCounter < 1.5f)
            {
                turnCounter += 0.1f;
                yield return new WaitForSeconds(0.005f);
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(PlayerPos[CurrentMission + 1].position - transform.position), Time.deltaTime * 10.0f);
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            }
            FadeIn.SetActive(false);
            FadeOut.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            canvas_congratulation.SetActive(true);

            Invoke("waitToContinueTrue", 0.5f);
        }
        // For mission 20 FadeOut stays visible for the 1 s wait. For mission 10 it stays visible
        // for the whole walk-in.
        FadeOut.SetActive(false);

    }
    //end of Move 

    void timeScaleZero()
    {
        // While the weapon pop-up is open and its animator's "weapon" float is above 0.1, time is
        // slowed to 0.000001 rather than 0. Otherwise the awarded weapon is selected again through
        // changeWeaponsWhenAdded.
        if ((canvas_add_weapon.activeSelf && canvas_add_weapon.GetComponentInChildren<Animator>().GetFloat("weapon")>0.1))
         {
             Time.timeScale = 0.000001f;
             
         }
         else
         {
             changeWeaponsWhenAdded();
         }
    }
	void timeScaleZeroForCongrats()
	{
		// Does the same for the congratulation pop-up, except that it has no else branch.
		if (canvas_congratulation.activeSelf && canvas_congratulation.GetComponentInChildren<Animator>().GetFloat("weapon")>0.1)
		{ 
			Time.timeScale = 0.000001f;
		}
	}
    /// <summary>
    /// Maps the pop-up sprite back to the weapon slot used in MoveToNextPt: MP5 3, AK47 4, sniper
    /// 6, shotgun 5. If the sprite matches none of them, no weapon is selected.
    /// </summary>
    void changeWeaponsWhenAdded()
    {
        if (setAddedWeaponImg.sprite == mp5Sprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
        }
        else if (setAddedWeaponImg.sprite == ak47Sprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
        }
        else if (setAddedWeaponImg.sprite == sniperSprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
        }
        else if (setAddedWeaponImg.sprite == shootgunSprite)
        {
            playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
        }
    }
    /// <summary>
    /// Called by name through Invoke from Update, as is CongratulationFalse. Renaming either method
    /// breaks those calls, and the compiler cannot check them.
    /// </summary>
    void addWeaponFalse()
    {
        canvas_add_weapon.SetActive(false);

    }
    void CongratulationFalse()
    {
        canvas_congratulation.SetActive(false);

    }
    /// <summary>
    /// Invoked by name 0.5 s after each pop-up opens.
    /// </summary>
    void waitToContinueTrue()
    {
        waitToContinue = true;
    }

    void SoundCheck()
    {

        // PlayerPrefs.GetInt returns 0 when the key is missing, so an unset "SOUND" mutes all
        // audio. Values other than 0 and 1 leave the volume as it is.
        if (PlayerPrefs.GetInt("SOUND") == 1)
        {
            AudioListener.volume = 1;
        }
        else if (PlayerPrefs.GetInt("SOUND") == 0)
        {
            AudioListener.volume = 0;
        }

    }

    void MusicCheck()
    {
        // An unset "MUSIC" key reads as 0 and pauses the menu background track. Other values leave
        // it as it is.
        if (PlayerPrefs.GetInt("MUSIC") == 1)
        {
            MainMenuBgMusicAS.UnPause();
        }
        else if (PlayerPrefs.GetInt("MUSIC") == 0)
        {
            MainMenuBgMusicAS.Pause();

        }
    }

    /// <summary>
    /// Public so that UI events can reach it as well. Update plays it on each pop-up dismissal.
    /// </summary>
    public void MainMenuBtnClickAS_Play()
    {
        MainMenuBtnClickAS.Play();
    }
}
