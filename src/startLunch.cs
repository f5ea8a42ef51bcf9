/*
 * Runs a start-light countdown once, when the object starts. The first four lamps switch to mat
 * and their lights come on one by one, then the fifth switches to mat1. Five seconds later every
 * lamp reverts to its original material, matOri or matOri1, and all five lights go off.
 */
using System;
using UnityEngine;

[Serializable]
public class startLunch : MonoBehaviour
{
	public Transform lamp;

	public Transform lamp1;

	public Transform lamp2;

	public Transform lamp3;

	public Transform lamp4;

	public Light rivalLamp;

	public Material mat;

	public Material mat1;

	public Material matOri;

	public Material matOri1;

	public Light cahaya;

	public Light cahaya1;

	public Light cahaya2;

	public Light cahaya3;

	public Light cahaya4;

	public startLunch()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.lamp.renderer.material = this.mat;
		this.cahaya.light.enabled = true;
		// Delays of 5, 1, 1, 1 and 5 seconds light the lamps at 0, 5, 6, 7 and 8 seconds, and all
		// go dark at 13.
		yield return new WaitForSeconds(5f);
		this.lamp1.renderer.material = this.mat;
		this.cahaya1.light.enabled = true;
		yield return new WaitForSeconds(1f);
		this.lamp2.renderer.material = this.mat;
		this.cahaya2.light.enabled = true;
		yield return new WaitForSeconds(1f);
		this.lamp3.renderer.material = this.mat;
		this.cahaya3.light.enabled = true;
		yield return new WaitForSeconds(1f);
		this.lamp4.renderer.material = this.mat1;
		this.cahaya4.light.enabled = true;
		yield return new WaitForSeconds(5f);
		this.lamp.renderer.material = this.matOri;
		this.cahaya.light.enabled = false;
		this.lamp1.renderer.material = this.matOri;
		this.cahaya1.light.enabled = false;
		this.lamp2.renderer.material = this.matOri;
		this.cahaya2.light.enabled = false;
		this.lamp3.renderer.material = this.matOri;
		this.cahaya3.light.enabled = false;
		this.lamp4.renderer.material = this.matOri1;
		this.cahaya4.light.enabled = false;
	}

	public virtual void Main()
	{
	}
}
