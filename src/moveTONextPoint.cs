/*
 * Drives a wave-based level from a static kill count read from ZombiCtrlScript. Eight arrays of
 * objects are revealed one element at a time as the current element goes inactive. Each frame,
 * Update also checks the kill threshold for the current point index. When a threshold is met it
 * clears isThresholdArmed and queues two delayed calls: waitForPosition moves index on, re-arms
 * and updates FPSrotateScript's move state, then setPointActivate shows the new point. After the
 * last point the mission-complete object replaces the play canvas.
 */
using UnityEngine;


public class moveTONextPoint : MonoBehaviour
{
    /// <summary>
    /// Indexed by the static index through Start and setPointActivate; with every threshold up to
    /// index 12 reachable, it needs at least 13 entries.
    /// </summary>
    public GameObject[] points;

    /// <summary>
    /// Each array is a chain shown one element at a time, and an empty array is skipped. This
    /// script never activates element 0; if it starts inactive, element 1 is shown on the first
    /// frame.
    /// </summary>
    public GameObject[] arr1;
    public GameObject[] arr2;
    public GameObject[] arr3;
    public GameObject[] arr4;
    public GameObject[] arr5;
    public GameObject[] arr6;
    public GameObject[] arr7;
    public GameObject[] arr8;

    /// <summary>
    /// Position of the currently shown element in the matching array; it only grows and stops at
    /// Length - 1.
    /// </summary>
    int arrIndex1 = 0;
    int arrIndex2 = 0;
    int arrIndex3 = 0;
    int arrIndex4 = 0;
    int arrIndex5 = 0;
    int arrIndex6 = 0;
    int arrIndex7 = 0;
    int arrIndex8 = 0;

    private float tempTime = 0f;

    /// <summary>
    /// Being static, it is shared by every instance and keeps its value across scene loads, and
    /// Start shows the point for whatever value it holds.
    /// </summary>
    public static int index = 0;

    public GameObject missionComplete;
    public GameObject playCanvas;

    /// <summary>
    /// Lets each threshold queue its pair of Invoke calls only once; only waitForPosition sets it
    /// back to true.
    /// </summary>
    bool isThresholdArmed = true;
    // Use this for initialization

    void Start()
    {
        points[index].SetActive(true);
    }

    void waitForZombieActivation()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Advances a chain once its current element is deactivated. With 3 elements and arrIndex1
        // at 0, element 0 going inactive moves arrIndex1 to 1 and activates element 1; at
        // arrIndex1 2 nothing more happens. Each array moves at most one step per frame.
        if (arr1.Length != 0)
            if (!arr1[arrIndex1].activeSelf && arrIndex1 != arr1.Length - 1)
            {
                arrIndex1++;
                arr1[arrIndex1].SetActive(true);
            }
        if (arr2.Length != 0)
            if (!arr2[arrIndex2].activeSelf && arrIndex2 != arr2.Length - 1)
            {
                arrIndex2++;
                arr2[arrIndex2].SetActive(true);
            }
        if (arr3.Length != 0)
            if (!arr3[arrIndex3].activeSelf && arrIndex3 != arr3.Length - 1)
            {
                arrIndex3++;
                arr3[arrIndex3].SetActive(true);
            }
        if (arr4.Length != 0)
            if (!arr4[arrIndex4].activeSelf && arrIndex4 != arr4.Length - 1)
            {
                arrIndex4++;
                arr4[arrIndex4].SetActive(true);
            }
        if (arr5.Length != 0)
            if (!arr5[arrIndex5].activeSelf && arrIndex5 != arr5.Length - 1)
            {
                arrIndex5++;
                arr5[arrIndex5].SetActive(true);
            }
        if (arr6.Length != 0)
        {
            if (!arr6[arrIndex6].activeSelf && arrIndex6 != arr6.Length - 1)
            {
                arrIndex6++;
                arr6[arrIndex6].SetActive(true);
            }
        }
        if (arr7.Length != 0)
        {
            if (!arr7[arrIndex7].activeSelf && arrIndex7 != arr7.Length - 1)
            {
                arrIndex7++;
                arr7[arrIndex7].SetActive(true);
            }
        }
        if (arr8.Length != 0)
        {
            if (!arr8[arrIndex8].activeSelf && arrIndex8 != arr8.Length - 1)
            {
                arrIndex8++;
                arr8[arrIndex8].SetActive(true);
            }
        }

        // The kill count must reach the threshold on a frame where index also matches, so kills
        // that pass it in one frame still count. Invoke looks methods up by name, so renaming a
        // target breaks only at runtime.
        if (ZombiCtrlScript.noOfDeath >= 9 && index == 0 && isThresholdArmed)
        {
            // Both calls are queued together, and every setPointActivate delay is longer than the
            // 4 s wait before waitForPosition, so the point shown is the new one. Example: at 9
            // deaths with index 0, index becomes 1 at 4 s and points[1] is activated at 6.5 s.
            Invoke("waitForPosition1", 4f);
            Invoke("setPointActivate", 6.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 21 && index == 1 && isThresholdArmed)
        {
            Invoke("waitForPosition2", 4f);
            Invoke("setPointActivate", 7.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 30 && index == 2 && isThresholdArmed)
        {
            Invoke("waitForPosition3", 4f);
            Invoke("setPointActivate", 6f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 34 && index == 3 && isThresholdArmed)
        {
            Invoke("waitForPosition4", 4f);
            Invoke("setPointActivate", 7f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 49 && index == 4 && isThresholdArmed)
        {
            Invoke("waitForPosition5", 4f);
            Invoke("setPointActivate", 7.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 55 && index == 5 && isThresholdArmed)
        {
            Invoke("waitForPosition6", 4f);
            Invoke("setPointActivate", 6.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 60 && index == 6 && isThresholdArmed)
        {
            Invoke("waitForPosition7", 4f);
            Invoke("setPointActivate", 6.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 66 && index == 7 && isThresholdArmed)
        {
            Invoke("waitForPosition8", 4f);
            Invoke("setPointActivate", 18.6f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 81 && index == 8 && isThresholdArmed)
        {
            Invoke("waitForPosition9", 4f);
            Invoke("setPointActivate", 7f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 92 && index == 9 && isThresholdArmed)
        {
            Invoke("waitForPosition10", 4f);
            Invoke("setPointActivate", 9.5f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 104 && index == 10 && isThresholdArmed)
        {
            Invoke("waitForPosition11", 4f);
            Invoke("setPointActivate", 7f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 119 && index == 11 && isThresholdArmed)
        {
            Invoke("waitForPosition12", 4f);
            Invoke("setPointActivate", 6f);
            isThresholdArmed = false;
        }
        else if (ZombiCtrlScript.noOfDeath >= 159 && index == 12 && isThresholdArmed)
        {
            // Last stage: nothing re-arms the flag afterwards, so once this fires the threshold
            // chain stays off.
            Invoke("waitForCompleteLevel", 4f);
            isThresholdArmed = false;
        }
    }

    void waitForCompleteLevel()
    {
        print("Level Complete");
        missionComplete.SetActive(true);
        playCanvas.SetActive(false);
    }

    // Each moves the wave on to point N: index becomes N, the next threshold may fire again, and
    // the move starts.
    void waitForPosition1() { waitForPosition(1); }
    void waitForPosition2() { waitForPosition(2); }
    void waitForPosition3() { waitForPosition(3); }
    void waitForPosition4() { waitForPosition(4); }
    void waitForPosition5() { waitForPosition(5); }
    void waitForPosition6() { waitForPosition(6); }
    void waitForPosition7() { waitForPosition(7); }
    void waitForPosition8() { waitForPosition(8); }
    void waitForPosition9() { waitForPosition(9); }
    void waitForPosition10() { waitForPosition(10); }
    void waitForPosition11() { waitForPosition(11); }
    void waitForPosition12() { waitForPosition(12); }

    /// <summary>
    /// Shared body of the numbered wrappers. Re-arming here, after index changes, keeps the old
    /// threshold from firing again during the 4 s wait, since the kill count is still above it.
    /// </summary>
    void waitForPosition(int point)
    {
        index = point;
        isThresholdArmed = true;
        waitForDisableIsMove();
    }

    /// <summary>
    /// Runs once per waitForPosition, so positionNo goes up by exactly one for each point reached.
    /// </summary>
    void waitForDisableIsMove()
    {
        FPSrotateScript.isMoveable = false;
        FPSrotateScript.positionNo++;
    }



    /// <summary>
    /// Reads index when it runs, not when it was queued; the delay order in Update makes this the
    /// new point.
    /// </summary>
    void setPointActivate()
    {
        points[index].SetActive(true);
    }



    public void enableFPSmoveRotateScript()
    {

    }
}
