/// <summary>
/// Steers a vehicle's two front wheels toward a looping sequence of points taken from under
/// pathGroup. Start builds the path once, then each Update aims at the current point and moves the
/// index on when the car gets close.
/// </summary>
[System.Serializable]
public class flatAI : UnityEngine.MonoBehaviour
{
	public UnityScript.Lang.Array path;
	public UnityEngine.Transform pathGroup;
	public float maxSteer;
	public UnityEngine.WheelCollider wheelFL;
	public UnityEngine.WheelCollider wheelFR;
	public int currentPathObj;
	public float dir;
	public flatAI() {
        this.maxSteer = 15f;
    }
	public virtual void Start () 
	{
		this.GetPath();
	}

	public virtual void GetPath () 
	{
		// The search also returns pathGroup's own Transform, which the loop skips, so path holds
		// only its descendants.
		UnityScript.Lang.Array children = (UnityScript.Lang.Array)this.pathGroup.GetComponentsInChildren(typeof(UnityEngine.Transform));
		this.path = new UnityScript.Lang.Array();
		foreach (UnityEngine.Transform point in children)
		{
		    if (point != this.pathGroup) {
		        this.path.Add(point);
		    }
		}
	}

	public virtual void Update () 
	{
		this.GetSteer();
	}
	
	public virtual void GetSteer () 
	{
		var target = ((UnityEngine.Transform)this.path[this.currentPathObj]).position;
		// As in jalan: the point at the car's own height, in the car's space.
		var steerVector = this.transform.InverseTransformPoint(new UnityEngine.Vector3(target.x, this.transform.position.y, target.z));
		// dir is the sine of the horizontal angle to the target, from -1 to 1. A point at local
		// (10, 0, 10) gives about 0.707, so with maxSteer 15 the wheels turn about 10.6 degrees.
		this.dir = steerVector.x / steerVector.magnitude;
		this.wheelFL.steerAngle = this.maxSteer * this.dir;
		this.wheelFR.steerAngle = this.maxSteer * this.dir;
		// Within 20 units, move on to the next point, back to 0 after the last.
		if (!(steerVector.magnitude >= 20f)) {
			this.currentPathObj++;
			if (this.currentPathObj >= this.path.length) {
				this.currentPathObj = 0;
			}
		}
	}
	public virtual void  Main () 
	{
	}
}
