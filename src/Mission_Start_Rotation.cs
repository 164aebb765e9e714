/*
 * Turns the camera toward a mission waypoint before handing control back to mouse look. While
 * SmoothMouseLook is disabled and MSR_Flag is set, FixedUpdate slerps the yaw toward
 * look[CurrentMission + LookFactor], and enableSML ends that window after 2 s. A level-up from
 * ZombiCtrlScript starts FlagTrue, which picks the offset and a delay per mission and then reopens
 * the window.
 */
using UnityEngine;
using System.Collections;

public class Mission_Start_Rotation : MonoBehaviour
{
	public static bool MSR_Flag = true;
	public Transform[] look;
	private int LookFactor = 1;
	public SmoothMouseLook sml;

	void Start()
	{
		sml.enabled = false;
		Invoke("enableSML", 2f);
	}

	void FixedUpdate()
	{
		// Every fixed step that sees LevelUp true starts another FlagTrue; this class never clears
		// the flag.
		if (ZombiCtrlScript.LevelUp)
		{
			StartCoroutine(FlagTrue());
		}

		// Mission 10 is excluded here even though FlagTrue has a case for it. The look array must
		// have more than CurrentMission + LookFactor entries; for mission 3 with LookFactor 2 the
		// target is look[5].
		if (!sml.enabled && MSR_Flag && FPSrotateScript.CurrentMission != 10)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(look[FPSrotateScript.CurrentMission + LookFactor].position - transform.position), Time.deltaTime * 10);
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		}
	}

	IEnumerator FlagTrue()
	{
		Time.timeScale = 1;
		// Missions without a case keep the previous LookFactor and go straight on without waiting.
		switch (FPSrotateScript.CurrentMission)
		{
			case 1:
				LookFactor = 1;
				yield return new WaitForSeconds(1.125f);
				break;
			case 2:
				LookFactor = 1;
				yield return new WaitForSeconds(0f);
				break;
			case 3:
				LookFactor = 2;
				yield return new WaitForSeconds(3f);
				break;
			case 4:
				LookFactor = 1;
				yield return new WaitForSeconds(2.5f);
				break;
			case 5:
				LookFactor = 1;
				yield return new WaitForSeconds(1.75f);
				break;
			case 6:
				LookFactor = 1;
				yield return new WaitForSeconds(2.5f);
				break;
			case 7:
				LookFactor = 1;
				yield return new WaitForSeconds(1f);
				break;

			case 10:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;
			case 11:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;
			case 12:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;
			case 13:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;
			case 14:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;
			case 15:
				LookFactor = 4;
				yield return new WaitForSeconds(1f);
				break;

			case 21:
				LookFactor = 1;
				yield return new WaitForSeconds(2.75f);
				break;
			case 22:
				LookFactor = 1;
				yield return new WaitForSeconds(1f);
				break;
			case 23:
				LookFactor = 1;
				yield return new WaitForSeconds(3f);
				break;
			case 24:
				LookFactor = 1;
				yield return new WaitForSeconds(0f);
				break;
			case 25:
				LookFactor = 2;
				yield return new WaitForSeconds(0f);
				break;
			case 26:
				LookFactor = 2;
				yield return new WaitForSeconds(3f);
				break;
		}

		sml.enabled = false;
		MSR_Flag = true;
		Invoke("enableSML", 2f);
	}

	void enableSML()
	{
		sml.enabled = true;
		SmoothMouseLook.rotationX = 0;
		SmoothMouseLook.rotationY = 0;
		SmoothMouseLook.newValue = true;
		MSR_Flag = false;
	}
}
