using UnityEngine;

public class anim_death_score : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves up 8 units every frame without Time.deltaTime, so the speed depends on the frame
		// rate.
		transform.Translate(Vector3.up * 8f);
	}
}
