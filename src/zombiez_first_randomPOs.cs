using UnityEngine;

public class zombiez_first_randomPOs : MonoBehaviour
{

    public GameObject[] zombiePosition;

    private int slot;
    private int[] pickedSlots = new int[6];


    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each physics step picks a slot from 0 to 5 and marks it 1 the first time it is picked.
    /// </summary>
    void FixedUpdate()
    {
        slot = Random.Range(0, pickedSlots.Length); //randomly pick the numbers

        if (pickedSlots[slot] == 0)
        {
            pickedSlots[slot] = 1;
        }
    }

}
