/*
 * Draws fadeOut over the whole screen at alpha, moving alpha by fadeDir times fadeSpeed per
 * second, clamped to 0..1. It starts opaque and fading in, and each loaded level restarts the
 * fade-in.
 */
using System;
using UnityEngine;

[Serializable]
public class fading : MonoBehaviour
{
	public Texture2D fadeOut;
	
	public float fadeSpeed;
	
	public int drawDepth;
	
	public float alpha;
	
	public int fadeDir;
	
	public fading()
	{
		fadeSpeed = 0.6f;
		drawDepth = -1000;
		alpha = 1f;
		fadeDir = -1;
	}
	
	public virtual void OnGUI()
	{
		// At 0.6 per second a full fade takes about 1.67 s; OnGUI can run several times per frame,
		// which steps alpha more than once.
		alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		// A negative depth draws on top of GUI with higher depth.
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOut);
	}
	
	public virtual float beginFade(int direction)
	{
		fadeDir = direction;
		return (fadeSpeed);
	}
	
	public virtual void OnLevelWasLoaded()
	{
		beginFade(-1);
	}
}
