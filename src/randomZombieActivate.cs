/*
 * Flags itself activated and shows one random child among its first three.
 */
using UnityEngine;

public class randomZombieActivate : MonoBehaviour {

    public bool IsActivated;
   

    void Start()
    {
        IsActivated = true;
        transform.GetChild(Random.Range(0, 3)).gameObject.SetActive(true);
    }
}
