/*
 * Keeps a visible wheel model in step with a WheelCollider each frame. It raycasts down from the
 * collider's centre over suspension travel plus radius. On a hit it places the wheel at the
 * contact point lifted by the radius; otherwise it places it at full droop. It turns the wheel by
 * the collider's orientation, steer angle and accumulated spin. When sideways slip exceeds 2 it
 * spawns SlipPrefab at the contact point.
 */
using System;
using UnityEngine;

[Serializable]
public class WheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	
	/// <summary>
	/// Accumulated spin in degrees about the wheel's local x axis; it keeps growing and is not
	/// wrapped.
	/// </summary>
	private float RotationValue;
	
	public GameObject SlipPrefab;
	
	public virtual void Update()
	{
		RaycastHit hit = default(RaycastHit);
		Vector3 wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = wheelCenter - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// Multiplying by 6 turns rpm into degrees per second (360 / 60), so at 100 rpm and a 0.02
		// s frame the wheel turns 12 degrees.
		RotationValue += ((CorrespondingCollider.rpm * 6) * Time.deltaTime);
		WheelHit groundHit = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out groundHit);
		// Spawns one instance per frame for as long as the slip stays above 2.
		if ((Mathf.Abs(groundHit.sidewaysSlip) > 2f && SlipPrefab))
		{
			Instantiate(SlipPrefab, groundHit.point, Quaternion.identity);
		}
	}
}
