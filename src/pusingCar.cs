/*
 * Spins the object one degree per frame about its local y axis.
 */
using System;
using UnityEngine;

[Serializable]
public class pusingCar : MonoBehaviour
{
	public pusingCar()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(0f, 1f, 0f);
	}

	public virtual void Main()
	{
	}
}
