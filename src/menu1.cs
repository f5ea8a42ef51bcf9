/*
 * Main menu screen. Start places the sett, vs, garage, exit and tradeMark textures at fixed
 * offsets from the screen's right and top edges and turns on the three show flags. Each frame
 * Update runs exitApp and then versus; each shows or hides its button by its flag and reacts to
 * new touches on it. Exit reloads the menu scene. Versus loads one of four levels, chosen by the y
 * component of useCar's local rotation, which selectcCar sets.
 */
using System;
using UnityEngine;

[Serializable]
public class menu1 : MonoBehaviour
{
	public GUITexture vs;
	
	public GUITexture garage;
	
	public GUITexture exit;
	
	public GUITexture sett;
	
	public GUITexture tradeMark;
	
	public bool ShowGUI;
	
	public bool ShowGUI1;
	
	public bool ShowGUI2;
	
	/// <summary>
	/// Car stand transform; its local rotation y picks the level in versus.
	/// </summary>
	public Transform useCar;
	
	public virtual void Start()
	{
		// Offsets are screen size minus a constant: on 1920x1080, sett lands at x 620, y 130, and
		// on screens narrower than 1300 px x goes negative.
		int settX = Screen.width - 1300;
		// pixelInset is a struct, so each copy is edited and written back; x and y go through
		// separate read-write pairs.
		var settInsetX = sett.guiTexture.pixelInset;
		settInsetX.x = settX;
		sett.guiTexture.pixelInset = settInsetX;
		int settY = Screen.height - 950;
		var settInsetY = sett.guiTexture.pixelInset;
		settInsetY.y = settY;
		sett.guiTexture.pixelInset = settInsetY;
		int vsX = Screen.width - 1900;
		var vsInsetX = vs.guiTexture.pixelInset;
		vsInsetX.x = vsX;
		vs.guiTexture.pixelInset = vsInsetX;
		int vsY = Screen.height - 950;
		var vsInsetY = vs.guiTexture.pixelInset;
		vsInsetY.y = vsY;
		vs.guiTexture.pixelInset = vsInsetY;
		int garageX = Screen.width - 1700;
		var garageInsetX = garage.guiTexture.pixelInset;
		garageInsetX.x = garageX;
		garage.guiTexture.pixelInset = garageInsetX;
		int garageY = Screen.height - 950;
		var garageInsetY = garage.guiTexture.pixelInset;
		garageInsetY.y = garageY;
		garage.guiTexture.pixelInset = garageInsetY;
		int exitX = Screen.width - 1500;
		var exitInsetX = exit.guiTexture.pixelInset;
		exitInsetX.x = exitX;
		exit.guiTexture.pixelInset = exitInsetX;
		int exitY = Screen.height - 950;
		var exitInsetY = exit.guiTexture.pixelInset;
		exitInsetY.y = exitY;
		exit.guiTexture.pixelInset = exitInsetY;
		int tradeMarkX = Screen.width - 1900;
		var tradeMarkInsetX = tradeMark.guiTexture.pixelInset;
		tradeMarkInsetX.x = tradeMarkX;
		tradeMark.guiTexture.pixelInset = tradeMarkInsetX;
		int tradeMarkY = Screen.height - 450;
		var tradeMarkInsetY = tradeMark.guiTexture.pixelInset;
		tradeMarkInsetY.y = tradeMarkY;
		tradeMark.guiTexture.pixelInset = tradeMarkInsetY;
		// ShowGUI drives exit, ShowGUI1 drives vs, ShowGUI2 drives garage.
		ShowGUI = true;
		ShowGUI1 = true;
		ShowGUI2 = true;
	}
	
	public virtual void Update()
	{
		exitApp();
		versus();
	}
	
	public virtual void exitApp()
	{
		bool shown = true;
		if (ShowGUI == shown)
		{
			exit.guiTexture.enabled = true;
		}
		else
		{
			exit.guiTexture.enabled = false;
		}
		// HitTest takes the touch position in screen pixels; each touch is checked on its own.
		if (ShowGUI == shown && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				// Only the Began phase counts, so a held finger triggers once rather than every
				// frame.
				if ((touch.phase == TouchPhase.Began && exit.guiTexture.HitTest(touch.position)))
				{
					Application.LoadLevel("menu");
				}
			}
		}
	}
	
	public virtual void versus()
	{
		bool shown = true;
		if (ShowGUI1 == shown)
		{
			vs.guiTexture.enabled = true;
		}
		else
		{
			vs.guiTexture.enabled = false;
		}
		if (ShowGUI1 == shown && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				if ((touch.phase == TouchPhase.Began && vs.guiTexture.HitTest(touch.position)))
				{
					// These compare the stand's quaternion y component with exact floats. The engine
					// normalises the rotation selectcCar writes, so its poses settle at exactly 0,
					// 0.70, 1 (from 1.70) and -0.71; any other value loads nothing.
					if (useCar.localRotation.y == 0)
					{
						Application.LoadLevel("level1");
					}
					else
					{
						if (useCar.localRotation.y == 0.70f)
						{
							Application.LoadLevel("level2");
						}
						else
						{
							if (useCar.localRotation.y == 1)
							{
								Application.LoadLevel("level3");
							}
							else
							{
								if (useCar.localRotation.y == -0.71f)
								{
									Application.LoadLevel("level4");
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same show-and-tap pattern as exitApp, for the garage button and the garage scene.
	/// </summary>
	public virtual void garageGo()
	{
		bool shown = true;
		if (ShowGUI2 == shown)
		{
			garage.guiTexture.enabled = true;
		}
		else
		{
			garage.guiTexture.enabled = false;
		}
		if (ShowGUI2 == shown && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				if ((touch.phase == TouchPhase.Began && garage.guiTexture.HitTest(touch.position)))
				{
					Application.LoadLevel("garage");
				}
			}
		}
	}
}
