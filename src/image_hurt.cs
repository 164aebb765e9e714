using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one of two hurt images, chosen by a static index that other scripts set; values other than
/// 0 and 1 leave both images as they are.
/// </summary>
public class image_hurt : MonoBehaviour {
	public static int noOfPicDisplay=0; 
	public GameObject pic1;
	public GameObject pic2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(noOfPicDisplay==0)
		{
			pic2.SetActive(false);				
			pic1.SetActive(true);
		}
		else if(noOfPicDisplay==1)
		{
			pic1.SetActive(false);
			pic2.SetActive(true);
		}
	}
}
