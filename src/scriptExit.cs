/*
 * Shows an exit button texture while the shared static ShowGUI flag is true, and quits the
 * application when a touch begins on it.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptExit : MonoBehaviour
{
	[NonSerialized]
	public static bool ShowGUI;

	public WheelCollider rl;

	public WheelCollider rr;

	public scriptExit()
	{
	}

	static scriptExit()
	{
	}

	public virtual void Start()
	{
		// Moves the texture's inset to 1000 pixels left of screen centre; only x changes, and the
		// struct is written back.
		int exitX = Screen.width / 2 - 1000;
		Rect pixelInset = this.guiTexture.pixelInset;
		pixelInset.x = exitX;
		this.guiTexture.pixelInset = pixelInset;
		scriptExit.ShowGUI = true;
	}

	public virtual void Update()
	{
		if (!scriptExit.ShowGUI)
		{
			this.guiTexture.enabled = false;
		}
		else
		{
			this.guiTexture.enabled = true;
		}
		if (scriptExit.ShowGUI && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
				{
					Application.Quit();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
