/*
 * Any collider entering this trigger loads the menu scene five seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class @continue : MonoBehaviour
{
	public virtual IEnumerator OnTriggerEnter(Collider Other)
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel("menu");
	}
}
