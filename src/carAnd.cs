using System;
using UnityEngine;

[Serializable]
public class carAnd : MonoBehaviour
{
	public Joystick moveJoy;
	
	public Joystick moveJoy2;
	
	public WheelCollider fl;
	
	public WheelCollider fr;
	
	public WheelCollider rl;
	
	public WheelCollider rr;
	
	public float valuee;
	
	public float valuee1;
	
	public GUITexture gas;
	
	public GUITexture sterL;
	
	public GUITexture sterR;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Records torque and steering from before this frame's input.
		valuee = rl.motorTorque;
		valuee1 = fl.steerAngle;
		// Each touch overwrites the one before, so with several fingers only the last one decides;
		// with none, the drive is off.
		rl.motorTorque = 0;
		rr.motorTorque = 0;
		foreach (Touch touch in Input.touches)
		{
			if (gas.guiTexture.HitTest(touch.position))
			{
				Debug.Log("gas");
				rl.motorTorque = 30;
				rr.motorTorque = 30;
				rl.brakeTorque = 0;
				rr.brakeTorque = 0;
			}
			else
			{
				rl.motorTorque = 0;
				rr.motorTorque = 0;
				rl.brakeTorque = 30;
				rr.brakeTorque = 30;
			}
		}
		// The right-steer loop runs last and only steers right, so a left steer above stands; with
		// no touch the wheels are straight.
		fl.steerAngle = 0;
		fr.steerAngle = 0;
		foreach (Touch touch in Input.touches)
		{
			if (sterL.guiTexture.HitTest(touch.position))
			{
				fl.steerAngle = -35;
				fr.steerAngle = -35;
				Debug.Log("left");
			}
			else
			{
				fl.steerAngle = 0;
				fr.steerAngle = 0;
			}
		}
		foreach (Touch touch in Input.touches)
		{
			if (sterR.guiTexture.HitTest(touch.position))
			{
				fl.steerAngle = 35;
				fr.steerAngle = 35;
				Debug.Log("right");
			}
		}
	}
}
