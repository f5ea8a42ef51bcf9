/*
 * While this object's camera is enabled, sets the startLunch component on ready to enabled each
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class startt : MonoBehaviour
{
	public GameObject ready;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool enabledValue = true;
		if (gameObject.camera.enabled == enabledValue)
		{
			ready.GetComponent<startLunch>().enabled = true;
		}
	}
}
