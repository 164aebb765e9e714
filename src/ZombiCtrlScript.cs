/*
 * Drives one zombie: a NavMeshAgent chases the player, and once the zombie is within stopping
 * distance and has been alive at least 1.5 s it switches to attack and lands a hit every second
 * through Invoke callbacks, each taking 20 from GUIScript.tempHitPoint. When life drops below 1 it
 * updates static kill and mission counters, may advance the mission and set LevelUp, plays a death
 * sound, awards cash once and hides itself after 3.5 s. Statics such as noOfAttackZombi and
 * isHurtShow are shared by all zombies and drive one common hurt overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZombiCtrlScript : MonoBehaviour
{
	/// <summary>
	/// Set when a kill completes the mission's group; read by Mission_Start_Rotation and never
	/// cleared in this class.
	/// </summary>
	public static bool LevelUp;
	public static bool ZombieDead;

	public Transform player;                    // Reference to the player's position.
	public Transform zombiesForDist;
	/// <summary>
	/// Lowered by ApplyDamage; the first frame it is below 1 counts the death once, guarded by
	/// isDead.
	/// </summary>
	public int life = 100;         // 100
	public int ShootPowerLost = 35;              // 35
	public static int noOfDeath;
	public static float noOfCash;

	Animator anim;                              // Reference to the animator component.


	private float animationSpeed = 1.8f;
	private float speed = 1f;                   // 1f

	private float deathTimeRotationOfy = 0f;

	public bool isDeath;
	public bool isAttack;
	public bool attackState;
	private bool endRemainDist;
	public TextMesh zombiedeathscore;
	/// <summary>
	/// Seconds since spawn, counted only up to 2; attacking starts once it reaches 1.5.
	/// </summary>
	private float birthTime;
	private bool showScore;

	public AudioClip[] attackSound;

	public AudioClip[] deathSound;

	public AudioClip femaleDeathSound;
	public AudioClip[] childDeathSound;

	public AudioClip headShotSound;

	public static bool deathsound;
	private bool isDeathSound;
	private static bool isBGZombieplay;

	Vector3 fwd;

	public UnityEngine.AI.NavMeshAgent nav;
	public float deathScore = 100f;

	public GameObject selfActiveParent;

	bool playerisDeath = false;

	private static bool isHurtShow;
	private bool isPauseSound;

	public GameObject canvasHurt;
	public static bool isHurt = true;
	/// <summary>
	/// Makes the kill reward paid at most once per zombie.
	/// </summary>
	bool isCashDue = true;
	bool designationSet = true;

	/// <summary>
	/// Zombies currently counted as attacking, across all instances; more than two triggers the
	/// hurt overlay.
	/// </summary>
	public static int noOfAttackZombi;
	bool isAttackZombi;

	public bool headshot = false;
	public bool isDead = false;


	/// <summary>
	/// Tags outside the three groups keep the field defaults: animation speed 1.8, move speed 1 and
	/// ShootPowerLost 35.
	/// </summary>
	void Start()
	{
		//「ゾンビ_1」「ゾンビ_10」「ゾンビ_14」
		if (zombiesForDist.tag == "Zombi-1" || zombiesForDist.tag == "Zombi-10" || zombiesForDist.tag == "Zombi-14")
		{
			animationSpeed = 1.7f;											// アニメーション速度
			speed = 0.7f;													// 移動速度
			ShootPowerLost = 35; //35～50
		}
		//「ゾンビ_2」「ゾンビ_11」「ゾンビ_13」「ゾンビ_15」「ゾンビ_18」
		else if (zombiesForDist.tag == "Zombi-2" || zombiesForDist.tag == "Zombi-11" || zombiesForDist.tag == "Zombi-13" || zombiesForDist.tag == "Zombi-15" || zombiesForDist.tag == "Zombi-18")
		{
			animationSpeed = 1.0f;											// アニメーション速度
			speed = 2.5f;													// 移動速度
			ShootPowerLost = 50; //35～50
		}
		//「ゾンビ_3」「ゾンビ_5」「ゾンビ_12」「ゾンビ_16」「ゾンビ_17」
		else if (zombiesForDist.tag == "Zombi-3" || zombiesForDist.tag == "Zombi-5" || zombiesForDist.tag == "Zombi-12" || zombiesForDist.tag == "Zombi-16" || zombiesForDist.tag == "Zombi-17")
		{
			animationSpeed = 1.5f;											// アニメーション速度
			speed = 2.6f;													// 移動速度
			ShootPowerLost = 40; //35～50

		}

		anim = GetComponent<Animator>();
		anim.speed = animationSpeed;
		nav.speed = speed;
		nav.destination = player.position;
		//ランダムプレイ
		if (MyAudioSettings.soundEffects == 1)
		{
			// Random.Range with ints excludes the upper bound, so this picks index 0, 1 or 2 and
			// needs at least three clips.
			GetComponent<AudioSource>().PlayOneShot(attackSound[Random.Range(0, 3)], 0.7f);
		}
	}
	void Update()
	{

		if (life < 1 && !isDead)
		{
			isDead = true;
			FPSrotateScript.KillCount++;
			noOfDeath++;
			FPSrotateScript.ZombiesRemainingInTheHood--;
			ZombieDead = true;
			// Example: if ZombiesGroupsCount[2] is 5, the fifth kill in mission 2 moves to mission
			// 3 and resets KillCount to 0.
			if (FPSrotateScript.KillCount >= FPSrotateScript.ZombiesGroupsCount[FPSrotateScript.CurrentMission])
			{
				Invoke("ZombieDie", 1.5f);
				FPSrotateScript.CurrentMission += 1;
				// Raises the stored unlock count by one only when it is below the new mission plus
				// one; reaching mission 3 with 3 stored saves 4.
				if (PlayerPrefs.GetInt("LevelsUnlocked") < FPSrotateScript.CurrentMission + 1)
				{
					PlayerPrefs.SetInt("LevelsUnlocked", PlayerPrefs.GetInt("LevelsUnlocked") + 1);
					PlayerPrefs.Save();
					Debug.Log("LevelsUnlockedNew: " + PlayerPrefs.GetInt("LevelsUnlocked"));
				}
				Debug.Log("Mission Plus Plus: " + FPSrotateScript.CurrentMission);
				FPSrotateScript.KillCount = 0;
				LevelUp = true;
			}
		}

		// isPauseSound is per zombie, so each one mutes itself on a pause and unmutes on resume.
		if (buttons_control_canvas.isPaused && !isPauseSound)
		{
			GetComponent<AudioSource>().mute = true;
			isPauseSound = true;
		}
		else if (!buttons_control_canvas.isPaused && isPauseSound)
		{
			GetComponent<AudioSource>().mute = false;
			isPauseSound = false;
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent<AudioSource>().PlayOneShot(attackSound[Random.Range(0, 3)], 0.5f);
			}
		}

		if (life > 0)
		{
			// Yaw only: pitch and roll are zeroed after the slerp so the zombie stays upright.
			zombiesForDist.rotation = Quaternion.Slerp(zombiesForDist.rotation, Quaternion.LookRotation(player.position - zombiesForDist.position), Time.deltaTime * 9);
			zombiesForDist.eulerAngles = new Vector3(0, zombiesForDist.eulerAngles.y, 0);
		}


		//生存時間計測
		if (birthTime < 2)
		{
			birthTime += Time.deltaTime;
		}

		//停止距離の算出
		if ((nav.remainingDistance > nav.stoppingDistance) && (isAttack == false))
		{
			nav.speed = speed;
			anim.speed = animationSpeed;
			GetComponent<Animator>().SetFloat("attack", 0f, 0f, Time.deltaTime);// walking;
			GetComponent<Animator>().SetFloat("walk", 0.2f, 0.2f, Time.deltaTime);// walking;
		}
		else if (nav.remainingDistance <= nav.stoppingDistance && life > 0 && birthTime >= 1.5f)
		{
			nav.speed = 0;
			nav.Stop();
			anim.speed = 1.7f;
			GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);// walking;
			GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);// attacking;
			// isAttackZombi makes each zombie add itself to the shared count once.
			if (!isAttackZombi)
			{
				isAttackZombi = true;
				noOfAttackZombi++;
			}
			//攻撃 分率
			if (attackState == false)
			{
				// The first hit lands 1.5 s after reaching the player; after that, the hit block
				// schedules each next hit 1 s apart while the player stays in range.
				Invoke("isAttackTrueFunc", 1.5f);
				attackState = true;
			}
		}

		if ((isAttack == true) && (life > 0))
		{
			anim.speed = 1.7f;
			GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);// walking;
			GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);// attacking;

			// Starting from 100, five hits bring the shared value to 0; the next hit then marks
			// the player dead for CameraKick once.
			if (GUIScript.tempHitPoint > 0)
			{
				GUIScript.tempHitPoint -= 20f;
				playerisDeath = false;
				CameraKick.playerIsDead = false;
			}
			else
			{
				if (!playerisDeath)
				{
					CameraKick.playerIsDead = true;
					playerisDeath = true;
				}
			}

			// isAttack is cleared here; isAttackTrueFunc sets it again while the player is in range,
			// so hits repeat while life stays above 0.
			GUIScript.isAttack = true;
			isAttack = false;
			if (GUIScript.tempHitPoint > 0)
			{
				if (isHurt == true)
				{
					isHurt = false;
					Invoke("isHurtTrueFunc", 3f);
				}
			}
			else
			{
				// Once the player has no health left, this zombie's audio source is turned off.
				GetComponent<AudioSource>().enabled = false;
			}
			Invoke("isAttackTrueFunc", 1f);
		}

		// Runs every frame while dead; isDeathSound keeps the sound, count and cash work to one
		// pass, which waits while CameraKick.fireRectDisable is set.
		if (life <= 0)
		{
			nav.destination = zombiesForDist.position;
			GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);// walking;
			GetComponent<Animator>().SetFloat("attack", 0f, 0f, Time.deltaTime);// attacking;
			anim.speed = 1.4f;
			GetComponent<Animator>().SetFloat("death", 0.2f, 0.2f, Time.deltaTime);

			nav.speed = 0f;
			attackState = false;
			//死声
			if (!isDeathSound && !CameraKick.fireRectDisable)
			{
				if (MyAudioSettings.soundEffects == 1)
				{
					if (zombiesForDist.name == "Jill1" || zombiesForDist.name == "ZombiesGirl1")
					{
						GetComponent<AudioSource>().PlayOneShot(femaleDeathSound);
					}
					else if (zombiesForDist.name == "GirlScout1")
					{
						// Range(0, 1) always yields index 0.
						GetComponent<AudioSource>().PlayOneShot(childDeathSound[Random.Range(0, 1)]);
					}
					else
					{
						// Picks index 0 to 3, so four death clips are needed.
						GetComponent<AudioSource>().PlayOneShot(deathSound[Random.Range(0, 4)]);
					}
				}
				isDeathSound = true;
				// isAttackZombi marks a zombie counted in noOfAttackZombi, so it leaves the count
				// even if it was walking when killed.
				noOfAttackZombi -= isAttackZombi ? 1 : 0;
				if (isCashDue)
				{
					// A headshot kill is worth 25 and any other kill 15.
					if (headshot)
					{
						noOfCash += 25;
					}
					else
					{
						noOfCash += 15;
					}
					isCashDue = false;
				}
			}

			// Captures the yaw at death once, so the body keeps facing that way while the slerp
			// result is overwritten.
			if (deathTimeRotationOfy == 0)
			{
				deathTimeRotationOfy = zombiesForDist.eulerAngles.y;
			}
			zombiesForDist.rotation = Quaternion.Slerp(zombiesForDist.rotation, Quaternion.LookRotation(player.position - zombiesForDist.position), Time.deltaTime);
			zombiesForDist.eulerAngles = new Vector3(0, deathTimeRotationOfy, 0);

			nav.speed = 0f;
			// With speed 0 the forward vector is zero, so MovePosition leaves the body where it
			// is.
			fwd = zombiesForDist.TransformDirection(0, 0, nav.speed);
			GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + fwd * Time.deltaTime);
			// Scheduled on each dead frame; the first call, 3.5 s after death, disables the zombie
			// and its parent.
			Invoke("hideZombi", 3.5f);
		}

		nav.destination = player.position;

		// Only one overlay runs at a time across all zombies: it alternates
		// image_hurt.noOfPicDisplay between 0 and 1, shows for 0.7 s, then stays blocked 3 s more.
		if (noOfAttackZombi > 2 && !playerisDeath && !isHurtShow)
		{
			isHurtShow = true;
			if (image_hurt.noOfPicDisplay == 0)
			{
				image_hurt.noOfPicDisplay = 1;
			}
			else if (image_hurt.noOfPicDisplay == 1)
			{
				image_hurt.noOfPicDisplay = 0;
			}
			canvasHurt.SetActive(true);
			Invoke("hideHurtShow", 0.7f);
		}
	}

	void ZombieDie()
	{
	}

	public void ApplyDamage(float damage)
	{
		// The cast truncates, so damage 34.9 takes 34 life.
		life -= (int)damage;
	}

	void hideZombi()
	{
		this.gameObject.SetActive(false);
		selfActiveParent.SetActive(false);
	}

	void attackZombi()
	{
		GetComponent<Animator>().SetFloat("injured", 0f, 0f, Time.deltaTime);// walking;
		GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);// walking;
		GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);// attacking;
	}

	void walkZombi()
	{
		GetComponent<Animator>().SetFloat("injured", 0f, 0f, Time.deltaTime);// walking;
		GetComponent<Animator>().SetFloat("attack", 0f, 0f, Time.deltaTime);// walking;
		GetComponent<Animator>().SetFloat("walk", 0.2f, 0.2f, Time.deltaTime);// walking;
	}

	void hideScore()
	{
		zombiedeathscore.text = " ";
		showScore = true;
	}

	/// <summary>
	/// Re-arms the next hit while the player is in range, and clears the GUI injury overlay. Out of
	/// range the zombie walks again and re-arms once it is back in range.
	/// </summary>
	void isAttackTrueFunc()
	{
		isAttack = nav.remainingDistance <= nav.stoppingDistance;
		attackState = isAttack;
		GUIScript.isAttack = false;
	}

	void isHurtTrueFunc()
	{
		isHurt = true;
	}

	void hideHurtShow()
	{
		canvasHurt.SetActive(false);
		// Reopens the overlay 3 s after it hides.
		Invoke("isHurtShowFalseFunc", 3f);
	}

	void isHurtShowFalseFunc()
	{
		isHurtShow = false;
	}
}
