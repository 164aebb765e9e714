/*
 * Plays menu sound cues on canvas changes: four zoozooo clips when the menu canvas appears, a
 * stamp when the mission canvas replaces it, and three zoozooo clips when play is clicked. Static
 * flags make each cue fire once per transition, and showing the menu again rearms the play cue.
 */
using UnityEngine;

public class ZooZooo_StampSoundScript : MonoBehaviour
{
	public GameObject menuCanvas, missionCanvas;

	public AudioClip zoozooo;
	public AudioClip stamp;

	public static bool isDoneZooZooo = false;
	static bool isDoneBackZooZooo;

	void Start()
	{
	}

	void Update()
	{
		if (menuCanvas.activeSelf && isDoneZooZooo==false)
		{
			isDoneZooZooo = true;
			isDoneBackZooZooo = false;
			Invoke("playZooZooo", 0.5f);
			Invoke("playZooZooo", 0.9f);
			Invoke("playZooZooo", 1.3f);
			Invoke("playZooZooo", 1.7f);
		}
		else if(missionCanvas.activeSelf && isDoneZooZooo==true)
		{
			isDoneZooZooo = false;
			Invoke("playStamp", 0.35f);
		}

		if(buttons_control_canvas.isPlayBtnClicked && isDoneBackZooZooo==false)
		{
			isDoneBackZooZooo = true;
			Invoke("playZooZooo", 0.45f);
			Invoke("playZooZooo", 0.85f);
			Invoke("playZooZooo", 1.2f);
		}

	}

	void playZooZooo()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(zoozooo, 0.5f);
		}
	}

	void playStamp()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(stamp, 1.0f);
		}
	}
}
