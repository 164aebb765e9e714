using UnityEngine;

/// <summary>
/// Full-screen IMGUI fade from startColor to endColor over duration seconds.
/// </summary>
public class anim_fade : MonoBehaviour {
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
		// A new 1×1 texture is built on every OnGUI call and destroyed once drawn.
		Texture2D texture = new Texture2D(1, 1);
		texture.SetPixel(0, 0, currentColor);
		texture.Apply();
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);		
		Destroy(texture);
	}

	void FixedUpdate () {
		// Lerp clamps the fraction to 0..1. Example: 1.5 s into a 3 s fade gives half alpha.
		currentColor = Color.Lerp(startColor, endColor, (Time.time - startTime) / duration);
	}

	public void resetFunc()
	{
		// The fade starts again from now.
		startTime = Time.time;
		startColor = new Color(0, 0, 0, 0);	// Black, transparent
		endColor = new Color(0, 0, 0, 1);	// Black, opaque
	}
}
