/*
 * Drives a car's two rear wheel colliders from keyboard input, with each gear stored as a drive
 * torque. Each frame Update derives the current gear's top speed from its torque, handles gear
 * shifts, widens the camera field of view with speed, applies drive torque only up to that top
 * speed, and sets braking. A coroutine plays three engine clips in turn and sets their pitch.
 * OnGUI draws the speedometer, the gear and a top-speed indicator from the same shared speed and
 * gear fields.
 */
using System;
using UnityEngine;

[Serializable]
public class newEngine : MonoBehaviour
{
	public WheelCollider rl;

	public WheelCollider rr;

	public guit saja;

	/// <summary>
	/// Drive torque per gear, indexed by curGear; its length sets the gear count, and each entry
	/// divides multi to give that gear's top speed.
	/// </summary>
	public float[] curTorque;

	public int curGear;

	public float timePress;

	/// <summary>
	/// Rigidbody speed, refreshed each Update and read by OnGUI and the sound coroutine.
	/// </summary>
	public float skrg;

	public float curTotalGear;

	/// <summary>
	/// Speed above which drive torque is cut; zero in gear 0.
	/// </summary>
	public float topEachTorque;

	public bool first;

	public bool sounding;

	public GUIText gu;

	public GUIText gu1;

	public GUITexture top;

	public Texture2D idle;

	public Texture2D max;

	public Texture2D gearHud;

	/// <summary>
	/// Numerator of the top-speed formula: with 4480 and a gear torque of 1120, the top speed is 4.
	/// </summary>
	public float multi;

	public Texture2D meterHud;

	public string meter;

	public GUIStyle style;

	public GUIStyle style1;

	/// <summary>
	/// Picks style1 over style for the labels; OnGUI sets it after drawing them, so it takes effect
	/// on the next GUI call.
	/// </summary>
	public bool cos;

	public AudioClip engine;

	public AudioClip engine1;

	public AudioClip engine2;

	public Transform enginePart;

	/// <summary>
	/// Engine pitch used near standstill; Update moves it by 0.01 per frame toward 2 while "up" is
	/// held and toward 1 otherwise, and gear shifts lower it.
	/// </summary>
	public float sound;

	public float engineIdle;

	public float test;

	public Transform blow;

	public AudioClip blowSound;

	public float tor;

	/// <summary>
	/// g1, g2 and g3 mark which of the three engine clips engineSound last started; exactly one is
	/// true once it begins.
	/// </summary>
	public bool g1;

	public bool g2;

	public bool g3;

	public Camera cam;

	public Camera cam1;

	public float ratioSpeed;

	/// <summary>
	/// Field-of-view degrees added per unit of speed.
	/// </summary>
	public float ratioZom;

	public float defaultFov;

	public newEngine()
	{
		this.multi = 4480f;
		this.sound = 1f;
		this.engineIdle = 1f;
		this.ratioZom = 1.5f;
		this.defaultFov = 60f;
	}

	public virtual void Start()
	{
		// The gear count is read once here, so Gear's upper bound reflects the array's length at
		// start.
		this.curTotalGear = this.curTorque.Length;
		// centerOfMass is a struct, so it is copied, its y is set to -0.1, and it is written back.
		Vector3 centerOfMass = this.gameObject.rigidbody.centerOfMass;
		centerOfMass.y = -0.1f;
		this.gameObject.rigidbody.centerOfMass = centerOfMass;
	}

	public virtual void Update()
	{
		this.saja.Update();
		this.test = this.rl.rpm;
		this.tor = this.rl.motorTorque;
		this.skrg = this.gameObject.rigidbody.velocity.magnitude;
		// Computed before topSpeed runs, so it uses the top speed from the previous frame.
		this.ratioSpeed = this.skrg / this.topEachTorque;
		// topSpeed runs before Gear, so a shift made this frame changes the top speed only from
		// the next frame.
		this.topSpeed();
		this.Gear();
		this.cmera();
		// The engine-sound sequence starts again only once the one before has played.
		if (!this.sounding)
		{
			this.StartCoroutine(this.engineSound());
		}
		// Torque flows only at or below the gear's top speed; in gear 0 the top is 0, so drive
		// works only from standstill. Example: a gear torque of 1120 with the axis fully forward
		// gives 1120 on each wheel.
		if (this.skrg <= this.topEachTorque)
		{
			this.rl.motorTorque = Input.GetAxis("Vertical") * this.curTorque[this.curGear];
			this.rr.motorTorque = Input.GetAxis("Vertical") * this.curTorque[this.curGear];
		}
		else
		{
			this.rl.motorTorque = Input.GetAxis("Vertical") * 0f;
			this.rr.motorTorque = Input.GetAxis("Vertical") * 0f;
		}
		// Jump gives a fixed brake of 100; the block below replaces the zero set for a released
		// Jump with a coasting brake.
		if (!Input.GetButton("Jump"))
		{
			this.rl.brakeTorque = 0f;
			this.rr.brakeTorque = 0f;
		}
		else
		{
			this.rl.brakeTorque = 100f;
			this.rr.brakeTorque = 100f;
		}
		// When "up" is not held and "Jump" is not braking, the brake is a third of gear torque.
		if (!Input.GetKey("up"))
		{
			if (!Input.GetButton("Jump"))
			{
				this.rl.brakeTorque = this.curTorque[this.curGear] / 3f;
				this.rr.brakeTorque = this.curTorque[this.curGear] / 3f;
			}
			if (this.sound >= 1)
			{
				this.sound = this.sound - 0.01f;
			}
		}
		else if (this.sound < 2)
		{
			this.sound = this.sound + 0.01f;
		}
	}

	public virtual void Gear()
	{
		// Caps Lock is checked first, so pressing both keys in one frame only shifts up; up-shifts
		// stop at the last index of curTorque and down-shifts at 0.
		if (!Input.GetKeyDown("caps lock"))
		{
			if (Input.GetKeyDown("left ctrl") && (this.curGear > 0))
			{
				this.curGear = this.curGear - 1;
				if (this.curGear > 1)
				{
					this.sound = this.sound - 0.01f;
				}
			}
		}
		else if (this.curGear < this.curTotalGear - 1)
		{
			this.curGear = this.curGear + 1;
			// Plays blowSound at a volume scale of 10 on each up-shift.
			this.blow.audio.PlayOneShot(this.blowSound, 10f);
			if (this.curGear > 1)
			{
				// An up-shift into a gear above 1 drops sound by 0.5; a down-shift drops it by
				// only 0.01.
				this.sound = this.sound - 0.5f;
			}
		}
	}

	public virtual void OnGUI()
	{
		// Speed is truncated to an integer for display, so 12.9 shows as 12.
		int speed = (int)this.skrg;
		string gear = this.curGear.ToString();
		GUIStyle textStyle;
		this.meter = speed.ToString();
		// Uses cos as left by the previous GUI call, since cos is updated further down.
		if (!this.cos)
		{
			textStyle = this.style;
		}
		else
		{
			textStyle = this.style1;
		}
		// Each HUD rectangle is placed by offsets from the screen's right and bottom edges.
		GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height - 119, 150f, 150f), this.meterHud);
		GUI.Label(new Rect(Screen.width - 140, Screen.height - 60, 100f, 100f), this.meter + "km/h", textStyle);
		GUI.DrawTexture(new Rect(Screen.width - 250, Screen.height - 119, 100f, 100f), this.gearHud);
		GUI.Label(new Rect(Screen.width - 215, Screen.height - 80, 100f, 100f), gear, textStyle);
		GUI.Label(new Rect(Screen.width - 700, Screen.height - 90, 100f, 100f), "Press Caps Lock to shift up gear");
		GUI.Label(new Rect(Screen.width / 2, Screen.height - 90, 100f, 100f), "Press Left Ctrl to shift down gear");
		if (this.skrg < this.topEachTorque)
		{
			GUI.DrawTexture(new Rect(Screen.width - 200, Screen.height - 119, 30f, 30f), this.idle);
			this.cos = false;
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width - 200, Screen.height - 119, 30f, 30f), this.max);
			this.cos = true;
		}
		// Same test as above: below the top speed the indicators show idle with yellow text, at or
		// above it max with red.
		if (this.skrg < this.topEachTorque)
		{
			this.top.guiTexture.texture = this.idle;
			this.gu.guiText.color = Color.yellow;
			this.gu1.guiText.color = Color.yellow;
		}
		else
		{
			this.top.guiTexture.texture = this.max;
			this.gu.guiText.color = Color.red;
			this.gu1.guiText.color = Color.red;
		}
	}

	public virtual System.Collections.IEnumerator engineSound()
	{
		this.sounding = true;
		this.enginePart.audio.panLevel = 1f;
		this.g1 = true;
		this.g2 = false;
		this.g3 = false;
		// The volume argument passed is the clip's length in seconds.
		this.enginePart.audio.PlayOneShot(this.engine, this.engine.length);
		// Each wait lasts as long as the clip just played.
		yield return new WaitForSeconds(this.engine.length);
		this.g2 = true;
		this.g1 = false;
		this.g3 = false;
		this.enginePart.audio.PlayOneShot(this.engine1, this.engine1.length);
		yield return new WaitForSeconds(this.engine1.length);
		this.g3 = true;
		this.g1 = false;
		this.g2 = false;
		this.enginePart.audio.PlayOneShot(this.engine2, this.engine2.length);
		// Near standstill, or in gear 0 with no top, pitch follows the sound value (at most 2 while
		// accelerating); otherwise it rises with speed relative to the gear's top.
		if (this.skrg <= 0.5f || this.topEachTorque == 0f)
		{
			if (Input.GetKey("up"))
			{
				if (this.sound < 2)
				{
					this.enginePart.audio.pitch = this.sound;
				}
				else
				{
					this.enginePart.audio.pitch = 2f;
				}
			}
			else
			{
				this.enginePart.audio.pitch = this.sound;
			}
		}
		else
		{
			// Example: engineIdle 1, speed 2 and top speed 4 give a pitch of 1.5.
			this.enginePart.audio.pitch = this.engineIdle + this.skrg / this.topEachTorque;
		}
		// Cleared right after the third clip starts, so Update may launch the next sequence while
		// engine2 is still playing.
		this.sounding = false;
	}

	public virtual void cmera()
	{
		float speed = this.gameObject.rigidbody.velocity.magnitude;
		// Example: speed 10 gives 60 + 1.5 × 10 = 75 degrees on both cameras.
		this.cam.fieldOfView = this.defaultFov + this.ratioZom * speed;
		this.cam1.fieldOfView = this.defaultFov + this.ratioZom * speed;
	}

	public virtual void topSpeed()
	{
		// Gear 0 gets a top speed of 0 instead of a value divided by its torque.
		if (this.curGear != 0)
		{
			this.topEachTorque = this.multi / this.curTorque[this.curGear];
		}
		else
		{
			this.topEachTorque = 0f;
		}
	}

	public virtual void Main()
	{
	}
}
