// Stand-in for the first-person controller kit the game was built on: the fields the scripts
// use, and the kit's work that they rely on and nothing in src/ does (selecting and switching
// weapons, a shot that spends a round and sends ApplyDamage, reloading, the HUD's ammo counts).
using System;
using System.Collections;
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;
    public float maximumHitPoints = 100f;
    public bool zoomed;
}

public class FPSRigidBodyWalker : MonoBehaviour
{
    public float fallingDistance;
    public bool jumping;
    public float inputY;
}

public class Ironsights : MonoBehaviour
{
    public float jumpAmt;
}

public class SmoothMouseLook : MonoBehaviour
{
    public static float rotationX, rotationY;
    public static bool newValue, DontRotateAutomatically;
}

public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int childNum;

    /// <summary>weaponOrder[index] becomes the current weapon; the others are put away.</summary>
    public IEnumerator SelectWeapon(int index)
    {
        childNum = index;
        for (int i = 0; i < weaponOrder.Length; i++)
            if (weaponOrder[i] != null)
                weaponOrder[i].SetActive(i == index);
        yield break;
    }

    /// <summary>The switch button raises weapon_Change: the next weapon that the player has is selected.</summary>
    void Update()
    {
        if (!weaponchange_img_script.weapon_Change)
            return;
        weaponchange_img_script.weapon_Change = false;
        for (int step = 1; step < weaponOrder.Length; step++)
        {
            GameObject next = weaponOrder[(childNum + step) % weaponOrder.Length];
            if (next != null && next.GetComponent<WeaponBehavior>().haveWeapon)
            {
                StartCoroutine(SelectWeapon((childNum + step) % weaponOrder.Length));
                return;
            }
        }
    }
}

public class WeaponBehavior : MonoBehaviour
{
    public int ammo;
    public int bulletsLeft;
    public int magazineSize;
    public bool haveWeapon;
    public float damage = 35f;
    public static bool noAmmo;

    /// <summary>One shot at what the weapon hits: a round is spent and ApplyDamage is sent to it.</summary>
    public void Fire(GameObject target)
    {
        if (bulletsLeft == 0)
            return;
        bulletsLeft--;
        if (bulletsLeft == 0)
            noAmmo = true;
        target.SendMessage("ApplyDamage", damage);
    }

    /// <summary>The magazine is filled from ammo up to magazineSize and noAmmo is cleared; a full magazine or no ammo changes nothing.</summary>
    public void Reload()
    {
        int rounds = Math.Min(magazineSize - bulletsLeft, ammo);
        if (rounds <= 0)
            return;
        ammo -= rounds;
        bulletsLeft += rounds;
        noAmmo = false;
    }

    /// <summary>Only the current weapon is active, so the HUD shows its rounds.</summary>
    void Update()
    {
        GUIScript.remainBullet = bulletsLeft;
        GUIScript.totalBullet = ammo;
    }
}
