/*
 * Animates a menu zombie through repeating down, eat and up phases timed by myTime, and plays
 * looping car-hit and fire sounds. The SoundOnOff player preference is reapplied every frame to
 * this AudioSource and the global AudioListener, so a setting change takes effect immediately.
 */
using UnityEngine;

public class liveMenuScript : MonoBehaviour
{
	public GameObject zombie;
	public AudioClip carHitSound;
	public AudioClip burningFire;
	public static bool isPlayBurning;
	float myTime;
	float t = 0.0f;
	float downEnd = 0.4f;
	float eatEnd = 8f;
	float upEnd = 10f;
	static int i = 0;
    
	void Start()
	{
		if (PlayerPrefs.GetString("SoundOnOff") == "ON")
		{
			GetComponent<AudioSource>().mute = false;
			GetComponent<AudioSource>().volume = 1f;
			AudioListener.volume = 1f;
		}

		// Per-zombie phase bounds in seconds: down until downEnd, eat until eatEnd, up until upEnd.
		if (zombie.name == "Yaku")
		{
			downEnd = 0.4f;
			eatEnd = 5f;
			upEnd = 15f;
		}
		if (zombie.name == "Prisoner")
		{
			downEnd = 0.4f;
			eatEnd = 8f;
			upEnd = 12f;
		}
		// Zombies other than Yaku and Prisoner keep the bounds 0.4, 8 and 10. The car hit repeats
		// every 4.172 s from 1 s and the fire every 1.032 s from 0.2 s.
		InvokeRepeating("soundCarHit", 1f, 4.172f);
		InvokeRepeating("soundBurningFire", 0.2f, 1.032f);
	}

	void Update()
	{
		if (PlayerPrefs.GetString("SoundOnOff") == "OFF")
		{
			GetComponent<AudioSource>().mute = true;
			GetComponent<AudioSource>().volume = 0f;
			AudioListener.volume = 0f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 1f;
			GetComponent<AudioSource>().mute = false;
			AudioListener.volume = 1f;
		}

		myTime += Time.deltaTime;
		// WarZombie skips the phase cycle and holds its attack pose.
		if (zombie.name == "WarZombie")
		{
			GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);
		}
		else
		{
			// With the default bounds the zombie is down until 0.4 s, eats until 8 s and rises
			// until 10 s; between 10 s and the reset no branch runs, and the last up frame near 10
			// s puts the reset near 15 s.
			if (myTime < downEnd)
			{
				GetComponent<Animator>().SetFloat("up", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("down", 0.2f, 0.2f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("eat", 0.2f, 0.2f, Time.deltaTime);
			}
			else if (myTime >= downEnd && myTime < eatEnd)
			{
				GetComponent<Animator>().SetFloat("down", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("eat", 0.2f, 0.2f, Time.deltaTime);
			}
			else if (myTime >= eatEnd && myTime < upEnd)
			{
				GetComponent<Animator>().SetFloat("eat", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("up", 0.2f, 0.2f, Time.deltaTime);
				// This is rescheduled on every frame of the up phase; myTime resets 5 s after the
				// last one, which restarts the cycle.
				CancelInvoke("waitFunc");
				Invoke("waitFunc", 5f);
			}
		}
	}

	void waitFunc()
	{
		myTime = 0;
	}

	void soundCarHit()
	{
		if (PlayerPrefs.GetString("SoundOnOff") != "OFF")
		{
			GetComponent<AudioSource>().PlayOneShot(carHitSound, 0.7F);
		}
	}

	void soundBurningFire()
	{
		// The clip starts before the setting is checked; with OFF it is muted along with the
		// listener.
		GetComponent<AudioSource>().PlayOneShot(burningFire,0.9F);
		if (PlayerPrefs.GetString("SoundOnOff") != "OFF")
		{
			GetComponent<AudioSource>().volume = 1f;
			GetComponent<AudioSource>().mute = false;
			AudioListener.volume = 1f;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0f;
			GetComponent<AudioSource>().mute = true;
			AudioListener.volume = 0f;
		}

	}
}
