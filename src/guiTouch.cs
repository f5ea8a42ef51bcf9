/*
 * Logs a message for every touch inside the gas texture's screen area, each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class guiTouch : MonoBehaviour
{
	public GUITexture gas;
	
	public float a;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if (gas.guiTexture.HitTest(touch.position))
			{
				Debug.Log("Jari dikesan");
			}
		}
	}
}
