/*
 * Car selection turntable. The L and R buttons step select within 0..5, and car() maps select 1-4
 * to a rotation value rot. Update writes rot into the cylinder's local rotation y, which menu1
 * reads to pick a level. Update writes rot before the buttons are read, so a tap shows on the
 * stand a frame later. OnGUI draws cth whenever rot matches none of the four poses.
 */
using System;
using UnityEngine;

[Serializable]
public class selectcCar : MonoBehaviour
{
	public GUITexture L;
	
	public GUITexture R;
	
	public bool ShowGUI;
	
	public bool ShowGUI1;
	
	public GameObject cylinder;
	
	/// <summary>
	/// Starts at 0, so the stand starts in the pose that menu1 reads as level1.
	/// </summary>
	public float rot;
	
	/// <summary>
	/// Starts at 0; select 0 and 5 leave rot unchanged in car(), so tapping R from 4 to 5 keeps the
	/// -0.71 pose.
	/// </summary>
	public int select;
	
	public Texture2D cth;
	
	public virtual void Start()
	{
		int leftX = Screen.width - 1900;
		var leftInsetX = L.guiTexture.pixelInset;
		leftInsetX.x = leftX;
		L.guiTexture.pixelInset = leftInsetX;
		int leftY = Screen.height - 760;
		var leftInsetY = L.guiTexture.pixelInset;
		leftInsetY.y = leftY;
		L.guiTexture.pixelInset = leftInsetY;
		int rightX = Screen.width - 850;
		var rightInsetX = R.guiTexture.pixelInset;
		rightInsetX.x = rightX;
		R.guiTexture.pixelInset = rightInsetX;
		int rightY = Screen.height - 760;
		var rightInsetY = R.guiTexture.pixelInset;
		rightInsetY.y = rightY;
		R.guiTexture.pixelInset = rightInsetY;
		ShowGUI = true;
		ShowGUI1 = true;
	}
	
	public virtual void Update()
	{
		// Quaternion is a struct: copy it, set y, and assign it back for the change to take
		// effect.
		var localRotation = cylinder.transform.localRotation;
		localRotation.y = rot;
		cylinder.transform.localRotation = localRotation;
		Left();
		Right();
		car();
	}
	
	public virtual void Left()
	{
		bool shown = true;
		if (ShowGUI == shown)
		{
			L.guiTexture.enabled = true;
		}
		else
		{
			L.guiTexture.enabled = false;
		}
		if (ShowGUI == shown && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				// The select > 0 guard stops it going below 0; several new touches on L in one
				// frame each step it down once.
				if ((touch.phase == TouchPhase.Began && L.guiTexture.HitTest(touch.position) && select > 0))
				{
					select--;
				}
			}
		}
	}
	
	public virtual void Right()
	{
		bool shown = true;
		if (ShowGUI1 == shown)
		{
			R.guiTexture.enabled = true;
		}
		else
		{
			R.guiTexture.enabled = false;
		}
		if (ShowGUI1 == shown && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.GetTouch(i);
				// Caps select at 5; like Left, every new touch on R in the same frame adds one.
				if ((touch.phase == TouchPhase.Began && R.guiTexture.HitTest(touch.position) && select < 5))
				{
					select++;
				}
			}
		}
	}
	
	public virtual void car()
	{
		if (select == 1)
		{
			rot = 0;
		}
		else
		{
			if (select == 2)
			{
				rot = 0.70f;
			}
			else
			{
				if (select == 3)
				{
					// The engine normalises the stand's rotation, so this settles at a y of 1,
					// which menu1 reads as level3.
					rot = 1.70f;
				}
				else
				{
					if (select == 4)
					{
						rot = -0.71f;
					}
				}
			}
		}
	}
	
	public virtual void OnGUI()
	{
		// Draws cth centred horizontally in the lower half, 200x100 px, whenever rot is not one of
		// the four values car() assigns.
		if ((((rot != 0 && rot != 0.70f) && rot != 1.70f) && rot != -0.71f))
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - 100, Screen.height / 2, 200, 100), cth);
		}
	}
}
