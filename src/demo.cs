/*
 * Splash step that waits three seconds after start, then loads the menu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class demo : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("menu");
	}
	
	public virtual void Update()
	{
	}
}
