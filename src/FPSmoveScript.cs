using UnityEngine;


/// <summary>
/// The Update is empty, so this component does nothing when attached.
/// </summary>
public class FPSmoveScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	}
}
