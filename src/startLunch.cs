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

	/// <summary>
	/// Start runs as a coroutine: first lamp on, after 5 s lamps 1 to 3 light one second apart,
	/// then the last lamp uses mat1.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		((Component)this.lamp).renderer.material = this.mat;
		((Behaviour)((Component)this.cahaya).light).enabled = true;
		yield return new WaitForSeconds(5f);
		((Component)this.lamp1).renderer.material = this.mat;
		((Behaviour)((Component)this.cahaya1).light).enabled = true;
		yield return new WaitForSeconds(1f);
		((Component)this.lamp2).renderer.material = this.mat;
		((Behaviour)((Component)this.cahaya2).light).enabled = true;
		yield return new WaitForSeconds(1f);
		((Component)this.lamp3).renderer.material = this.mat;
		((Behaviour)((Component)this.cahaya3).light).enabled = true;
		yield return new WaitForSeconds(1f);
		((Component)this.lamp4).renderer.material = this.mat1;
		((Behaviour)((Component)this.cahaya4).light).enabled = true;
		// After a 5 s hold every lamp goes dark and gets its original material back, the last one
		// matOri1.
		yield return new WaitForSeconds(5f);
		((Component)this.lamp).renderer.material = this.matOri;
		((Behaviour)((Component)this.cahaya).light).enabled = false;
		((Component)this.lamp1).renderer.material = this.matOri;
		((Behaviour)((Component)this.cahaya1).light).enabled = false;
		((Component)this.lamp2).renderer.material = this.matOri;
		((Behaviour)((Component)this.cahaya2).light).enabled = false;
		((Component)this.lamp3).renderer.material = this.matOri;
		((Behaviour)((Component)this.cahaya3).light).enabled = false;
		((Component)this.lamp4).renderer.material = this.matOri1;
		((Behaviour)((Component)this.cahaya4).light).enabled = false;
	}

	public virtual void Main()
	{
	}
}
