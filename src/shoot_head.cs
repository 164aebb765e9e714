using UnityEngine;

public class shoot_head : MonoBehaviour {

    public static bool headShot = false;
    public ZombiCtrlScript zombiCtrlScr;


    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
       
    }

    void ApplyDamage(float damage)
    {
        // Takes a fixed 101 whatever damage is passed, marks the zombie's kill as a headshot, then
        // raises the static flag that shoot_head_audio plays.
        zombiCtrlScr.life -= 101;
        zombiCtrlScr.headshot = true;
        headShot = true;
    }
}
