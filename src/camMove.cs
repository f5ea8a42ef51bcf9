/*
 * Intro camera: four seconds after start it switches its own camera off, enables main's, and
 * destroys its object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class camMove : MonoBehaviour
{
	public Camera main;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(4);
		gameObject.camera.enabled = false;
		main.camera.enabled = true;
		Destroy(gameObject);
	}
	
	public virtual void Update()
	{
	}
}
