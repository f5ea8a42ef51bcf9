/*
 * Turns cam1 to face Car every frame so it tracks the car.
 */
using System;
using UnityEngine;

[Serializable]
public class camChangeFinish : MonoBehaviour
{
	public Camera cam;
	
	public Camera cam1;
	
	public Transform Car;
	
	public virtual void Update()
	{
		cam1.transform.LookAt(Car);
	}
}
