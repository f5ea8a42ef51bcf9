/// <summary>
/// Runs the same waypoint steering as jalan. Each Update rebuilds the transforms under
/// waypointContainer, and NavigateTowardsWaypoint sets a steering fraction from -1 to 1 toward the
/// current one, moving on within 20 units. Update then writes that fraction times inputSteer2 to
/// both front wheels. Start lowers the center of mass to -0.5.
/// </summary>
[System.Serializable]
public class jalan1 : UnityEngine.MonoBehaviour
{

    public UnityEngine.GameObject waypointContainer;
    public float inputSteer;
	public float inputSteer2;
	private UnityEngine.Transform[] waypoints;
	private int currentWaypoint;
	public UnityEngine.WheelCollider fl;
	public UnityEngine.WheelCollider fr;
	public jalan1() {
        this.inputSteer2 = 350f;
    }
	public virtual void Start () 
	{
        var centerOfMass = this.transform.rigidbody.centerOfMass;
        centerOfMass.y = -0.5f;
        this.transform.rigidbody.centerOfMass = centerOfMass;
    }
	
	public virtual void Update () 
	{
        this.GetWaypoints();
        this.NavigateTowardsWaypoint();
        // With the default inputSteer2 of 350, a fraction of 0.2 asks the wheels for 70 degrees.
        this.fl.steerAngle = this.inputSteer * this.inputSteer2;
        this.fr.steerAngle = this.inputSteer * this.inputSteer2;
    }
	public virtual void NavigateTowardsWaypoint () 
	{
        var target = this.waypoints[this.currentWaypoint].position;
        var relative = this.transform.InverseTransformPoint(new UnityEngine.Vector3(target.x, this.transform.position.y, target.z));
        // relative.x over relative.magnitude is the sine of the angle to the target in the car's
        // horizontal plane; straight ahead gives 0 and straight to the right gives 1.
        this.inputSteer = relative.x / relative.magnitude;
        if (!(relative.magnitude >= 20f)) {
            this.currentWaypoint++;
            // After the last index the count wraps to 0, so the route loops.
            if (this.currentWaypoint >= this.waypoints.Length) {
                this.currentWaypoint = 0;
            }
        }
    }

	public virtual void GetWaypoints () 
	{
        UnityEngine.Transform[] children = this.waypointContainer.GetComponentsInChildren<UnityEngine.Transform>();
        // This array has one slot per returned transform, the container's own included; only the
        // slots before the last are overwritten by the loop.
        this.waypoints = this.waypointContainer.GetComponentsInChildren<UnityEngine.Transform>();
        int n = 0;
        for (int index = 0; index < children.Length; index++) {
            UnityEngine.Transform waypoint = children[index];
            if (waypoint != this.waypointContainer.transform) {
                this.waypoints[n] = waypoint;
                n++;
            }
        }
    }
	public virtual void  Main () 
	{
	}
}
