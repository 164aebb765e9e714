using UnityEngine;

public class zombiez_first_randomPOs : MonoBehaviour
{

    public GameObject[] zombiePosition;

    private int random;
    private int[] arrayArrange = new int[6];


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
        random = Random.Range(0, arrayArrange.Length); //randomly pick the numbers

        if (arrayArrange[random] == 0)
        {
            arrayArrange[random] = 1;
        }
    }

}
