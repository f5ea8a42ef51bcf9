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
		// Places the button's left edge 1000 pixels left of screen centre.
		int num = Screen.width / 2 - 1000;
		Rect pixelInset = ((Component)this).guiTexture.pixelInset;
		float single = (float)num;
		Rect rect = pixelInset;
		rect.x = single;
		Rect rect1 = rect;
		((Component)this).guiTexture.pixelInset = rect1;
		scriptExit.ShowGUI = true;
	}

	public virtual void Update()
	{
		if (!scriptExit.ShowGUI)
		{
			((Behaviour)((Component)this).guiTexture).enabled = false;
		}
		else
		{
			((Behaviour)((Component)this).guiTexture).enabled = true;
		}
		// Only touches that begin on the button quit; held or moving touches are ignored.
		if (scriptExit.ShowGUI && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && ((GUITexture)((Component)this).guiTexture).HitTest((Vector3)touch.position))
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
