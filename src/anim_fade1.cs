/*
 * Fades a full-screen colour from startColor to endColor over duration seconds by stretching a
 * one-pixel texture in OnGUI; Color.Lerp clamps, so with 3 s the alpha is 0.5 at 1.5 s and stays
 * at endColor afterwards.
 */
using UnityEngine;

public class anim_fade1 : MonoBehaviour {
	public  Color startColor		= new Color(0, 0, 0, 1);	// Black, opaque
	public  Color endColor			= new Color(0, 0, 0, 0);	// Black, transparent
	public  float duration			= 3.0f;
	internal Color currentColor;
	private float startTime;

	void Start () {
		startTime = Time.time;
		currentColor = startColor;
	}
	
	void OnGUI () {
		GUI.depth = 10;
		GUI.color = currentColor;
		Texture2D texture = new Texture2D(1, 1);
		texture.SetPixel(0, 0, currentColor);
		texture.Apply();
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);		
		Destroy(texture);
	}

	void FixedUpdate () {
		currentColor = Color.Lerp(startColor, endColor, (Time.time - startTime) / duration);
	}
}
