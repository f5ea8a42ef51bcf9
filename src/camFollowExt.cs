/*
 * Chase camera that runs in LateUpdate, after the car has moved. It eases its yaw toward the car's
 * yaw and its height toward the car's height plus tinggi. It then sits dist behind the car along
 * the eased heading and looks at it.
 */
using System;
using UnityEngine;

[Serializable]
public class camFollowExt : MonoBehaviour
{
	public Transform car;
	
	public float dist;
	
	public float tinggi;
	
	public float rotaDamp;
	
	public float tinggiDamp;
	
	public Vector3 rotaVector;
	
	public camFollowExt()
	{
		dist = 6.4f;
		tinggi = 2.24f;
		rotaDamp = 3f;
		tinggiDamp = 2f;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void LateUpdate()
	{
		float wantedAngle = car.eulerAngles.y;
		float wantedHeight = car.position.y + tinggi;
		float currentAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times smoothDeltaTime is the lerp fraction: with rotaDamp 3 and a 0.02 s frame,
		// 6% of the angle gap closes per frame, and LerpAngle takes the short way round 360.
		currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, rotaDamp * Time.smoothDeltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, tinggiDamp * Time.smoothDeltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);
		transform.position = car.position;
		// Steps back from the car along the eased heading, not the car's own facing.
		transform.position = transform.position - (currentRotation * Vector3.forward * dist);
		var position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(car);
	}
}
