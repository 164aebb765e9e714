/*
 * Restores the player's loadout and stats for the mission held in FPSrotateScript.CurrentMission
 * when the scene starts. Start first writes fixed ammo and loaded-bullet values into PlayerPrefs
 * under keys named weapon_mission_ammo and weapon_mission_bullet. Then one branch per mission from
 * 1 to 10 reads that mission's keys back into each weapon's WeaponBehavior, sets which weapons are
 * owned, starts the PlayerWeapons selection coroutine and loads hit points and cash from
 * player_life_N and player_cash_N. Each branch also sets the static ZombiCtrlScript.noOfDeath to a
 * fixed value for that mission.
 */
using UnityEngine;

public class manage_bullets : MonoBehaviour {
	
	/// <summary>
	/// Each of the five weapon objects must carry a WeaponBehavior component, because every branch
	/// below calls GetComponent on them and uses the result directly.
	/// </summary>
	public GameObject m1911Gun;
	public GameObject mp5;
	public GameObject ak47;
	public GameObject sniper;
	public GameObject shootgun;
	/// <summary>
	/// playerWeapon runs the SelectWeapon coroutine and player receives the restored hit points, so
	/// both must be assigned whenever CurrentMission is between 1 and 10.
	/// </summary>
	public PlayerWeapons playerWeapon;
	public FPSPlayer player;

	// Use this for initialization
	void Start () {
		
		// The _ammo key of each pair feeds WeaponBehavior.ammo and the _bullet key feeds
		// bulletsLeft. These writes run on every Start, before any read, so anything stored
		// earlier under these keys is replaced and the reads below return exactly these literals.
		PlayerPrefs.SetInt("m1911_1_ammo",150);
		PlayerPrefs.SetInt("m1911_1_bullet",10);
		
		PlayerPrefs.SetInt("m1911_2_ammo",150);
		PlayerPrefs.SetInt("m1911_2_bullet",10);
		
		PlayerPrefs.SetInt("m1911_3_ammo",150);
		PlayerPrefs.SetInt("m1911_3_bullet",10);
		
		PlayerPrefs.SetInt("m1911_4_ammo",150);
		PlayerPrefs.SetInt("m1911_4_bullet",10);
		
		PlayerPrefs.SetInt("m1911_5_ammo",150);
		PlayerPrefs.SetInt("m1911_5_bullet",10);
		
		PlayerPrefs.SetInt("m1911_6_ammo",150);
		PlayerPrefs.SetInt("m1911_6_bullet",10);
		
		PlayerPrefs.SetInt("m1911_7_ammo",150);
		PlayerPrefs.SetInt("m1911_7_bullet",10);
		
		PlayerPrefs.SetInt("m1911_8_ammo",150);
		PlayerPrefs.SetInt("m1911_8_bullet",10);
		
		PlayerPrefs.SetInt("m1911_9_ammo",150);
		PlayerPrefs.SetInt("m1911_9_bullet",10);
		
		PlayerPrefs.SetInt("m1911_10_ammo",150);
		PlayerPrefs.SetInt("m1911_10_bullet",10);
		
		
		
		// MP5 keys start at mission 2, the first branch that reads them; mission 1 marks the MP5
		// as not owned and reads no MP5 key.
		PlayerPrefs.SetInt("mp5_2_ammo",60);
		PlayerPrefs.SetInt("mp5_2_bullet",30);
		
		PlayerPrefs.SetInt("mp5_3_ammo",60);
		PlayerPrefs.SetInt("mp5_3_bullet",30);
		
		PlayerPrefs.SetInt("mp5_4_ammo",60);
		PlayerPrefs.SetInt("mp5_4_bullet",30);
		
		PlayerPrefs.SetInt("mp5_5_ammo",60);
		PlayerPrefs.SetInt("mp5_5_bullet",30);
		
		PlayerPrefs.SetInt("mp5_6_ammo",60);
		PlayerPrefs.SetInt("mp5_6_bullet",30);
		
		PlayerPrefs.SetInt("mp5_7_ammo",60);
		PlayerPrefs.SetInt("mp5_7_bullet",30);
		
		PlayerPrefs.SetInt("mp5_8_ammo",60);
		PlayerPrefs.SetInt("mp5_8_bullet",30);
		
		PlayerPrefs.SetInt("mp5_9_ammo",60);
		PlayerPrefs.SetInt("mp5_9_bullet",30);
		
		PlayerPrefs.SetInt("mp5_10_ammo",60);
		PlayerPrefs.SetInt("mp5_10_bullet",30);
		
		
		
		// AK-47 keys exist for missions 4 to 10, the same range in which its haveWeapon is set
		// true below.
		PlayerPrefs.SetInt("ak47_4_ammo",45);
		PlayerPrefs.SetInt("ak47_4_bullet",30);
		
		PlayerPrefs.SetInt("ak47_5_ammo",45);
		PlayerPrefs.SetInt("ak47_5_bullet",30);
		
		PlayerPrefs.SetInt("ak47_6_ammo",45);
		PlayerPrefs.SetInt("ak47_6_bullet",30);
		
		PlayerPrefs.SetInt("ak47_7_ammo",45);
		PlayerPrefs.SetInt("ak47_7_bullet",30);
		
		PlayerPrefs.SetInt("ak47_8_ammo",45);
		PlayerPrefs.SetInt("ak47_8_bullet",30);
		
		PlayerPrefs.SetInt("ak47_9_ammo",45);
		PlayerPrefs.SetInt("ak47_9_bullet",30);
		
		PlayerPrefs.SetInt("ak47_10_ammo",45);
		PlayerPrefs.SetInt("ak47_10_bullet",30);
		
		
		
		// Sniper keys cover missions 6 to 10 and hold 10 for both values.
		PlayerPrefs.SetInt("sniper_6_ammo",10);
		PlayerPrefs.SetInt("sniper_6_bullet",10);

		PlayerPrefs.SetInt("sniper_7_ammo",10);
		PlayerPrefs.SetInt("sniper_7_bullet",10);
		
		PlayerPrefs.SetInt("sniper_8_ammo",10);
		PlayerPrefs.SetInt("sniper_8_bullet",10);
		
		PlayerPrefs.SetInt("sniper_9_ammo",10);
		PlayerPrefs.SetInt("sniper_9_bullet",10);
		
		PlayerPrefs.SetInt("sniper_10_ammo",10);
		PlayerPrefs.SetInt("sniper_10_bullet",10);
		
		
		// Shotgun keys begin at mission 8, even though mission 7 already sets haveWeapon true
		// for it.
		PlayerPrefs.SetInt("shootgun_8_ammo",25);
		PlayerPrefs.SetInt("shootgun_8_bullet",20);
		
		PlayerPrefs.SetInt("shootgun_9_ammo",25);
		PlayerPrefs.SetInt("shootgun_9_bullet",20);
		
		PlayerPrefs.SetInt("shootgun_10_ammo",25);
		PlayerPrefs.SetInt("shootgun_10_bullet",20);
		
		// Only missions 1 to 10 are handled. Any other CurrentMission value runs no branch, so
		// weapons, hit points, cash and noOfDeath keep the values they had before Start.
		if(FPSrotateScript.CurrentMission ==1)
		
		{
			// The M1911 is loaded in every mission, but its haveWeapon is never set here, so
			// whether it is owned depends on how its component is configured. For mission 1 this
			// gives ammo 150 and bulletsLeft 10.
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_1_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft=PlayerPrefs.GetInt("m1911_1_bullet");

			mp5.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			// The coroutine is started on playerWeapon, not on this object, so it runs on the
			// PlayerWeapons component. In every branch the ownership flags are set before this
			// call. The index passed depends on the mission: 2 here, 3 for missions 2 and 3, 4 for
			// missions 4 and 5, 6 for missions 6 and 7, and 5 for missions 8 to 10.
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(2));
			// The chained assignment puts the same value into player.hitPoints and
			// GUIScript.tempHitPoint. player_life_N and player_cash_N are not written in this
			// file; if either key was never saved, GetFloat returns 0.
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_1");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_1");
			// noOfDeath gets a fixed value per mission: 0, 9, 21, 34, 49, 66, 81, 92, 104 and 119
			// for missions 1 to 10. Each mission after the first therefore starts from a higher
			// count.
			ZombiCtrlScript.noOfDeath=0;
		}
		else if(FPSrotateScript.CurrentMission ==2)
		{
			// Mission 2 adds the MP5 with ammo 60 and bulletsLeft 30, taken from the keys written
			// above, and still leaves the other three weapons unowned.
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_2_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_2_bullet");

			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_2_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_2_bullet");
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_2");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_2");
			ZombiCtrlScript.noOfDeath=9;
		}else if(FPSrotateScript.CurrentMission ==3)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_3_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_3_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_3_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_3_bullet");
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;

			ak47.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(3));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_3");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_3");
			ZombiCtrlScript.noOfDeath=21;
		}else if(FPSrotateScript.CurrentMission ==4)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_4_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_4_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_4_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_4_bullet");

			// From mission 4 on, the AK-47 is loaded with ammo 45 and bulletsLeft 30 and is marked
			// as owned a few lines below.
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_4_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_4_bullet");

			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;

			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_4");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_4");
			ZombiCtrlScript.noOfDeath=34;
		}else if(FPSrotateScript.CurrentMission ==5)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_5_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_5_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_5_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_5_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_5_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_5_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(4));
			
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_5");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_5");
			ZombiCtrlScript.noOfDeath=49;
		}else if(FPSrotateScript.CurrentMission ==6)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_6_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_6_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_6_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_6_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_6_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_6_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_6_ammo"); 
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_6_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			// From mission 6 on, the sniper is owned, loaded and selected; the shotgun is not yet.
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = false;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_6");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_6");
			ZombiCtrlScript.noOfDeath=66;
		}else if(FPSrotateScript.CurrentMission ==7)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_7_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_7_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_7_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_7_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_7_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_7_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_7_ammo"); 
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_7_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(6));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_7");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_7");
			ZombiCtrlScript.noOfDeath=81;
		}else if(FPSrotateScript.CurrentMission ==8)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_8_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_8_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_8_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_8_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_8_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_8_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_8_ammo"); 
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_8_bullet");
			
			// From mission 8 on, the shotgun is loaded with ammo 25 and bulletsLeft 20, so in
			// missions 8 to 10 all five weapons are both loaded and, apart from the M1911,
			// explicitly marked as owned.
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_8_ammo"); 
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_8_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_8");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_8");
			ZombiCtrlScript.noOfDeath=92;
		}else if(FPSrotateScript.CurrentMission ==9)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_9_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_9_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_9_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_9_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_9_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_9_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_9_ammo"); 
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_9_bullet");
			
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_9_ammo"); 
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_9_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_9");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_9");
			ZombiCtrlScript.noOfDeath=104;
		}else if(FPSrotateScript.CurrentMission ==10)
		{
			m1911Gun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("m1911_10_ammo"); 
			m1911Gun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("m1911_10_bullet");
			
			mp5.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("mp5_10_ammo"); 
			mp5.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("mp5_10_bullet");
			
			ak47.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("ak47_10_ammo"); 
			ak47.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("ak47_10_bullet");
			
			sniper.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("sniper_10_ammo"); 
			sniper.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("sniper_10_bullet");
			
			shootgun.GetComponent<WeaponBehavior>().ammo = PlayerPrefs.GetInt("shootgun_10_ammo"); 
			shootgun.GetComponent<WeaponBehavior>().bulletsLeft = PlayerPrefs.GetInt("shootgun_10_bullet");
			
			mp5.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			shootgun.GetComponent<WeaponBehavior>().haveWeapon = true;
			
			playerWeapon.StartCoroutine(playerWeapon.SelectWeapon(5));
			GUIScript.tempHitPoint=player.hitPoints = PlayerPrefs.GetFloat("player_life_10");
			ZombiCtrlScript.noOfCash = PlayerPrefs.GetFloat("player_cash_10");
			// Mission 10 is the last branch, and its value of 119 is the highest one set here.
			ZombiCtrlScript.noOfDeath=119;
		}
		
	}
}
