/// <summary>
/// Steers a car's front wheels toward the transforms under waypointContainer in turn, wrapping to
/// the first after the last. Every Update rebuilds the waypoint array and computes a steering
/// fraction in NavigateTowardsWaypoint. It then scales that fraction by inputSteer2 onto both front
/// wheel colliders. Start lowers the rigidbody's center of mass.
/// </summary>
[System.Serializable]
public class jalan : UnityEngine.MonoBehaviour
{

    public UnityEngine.GameObject waypointContainer;
    public float inputSteer;
	public float inputSteer2;
	private UnityEngine.Transform[] waypoints;
	private int currentWaypoint;
	public UnityEngine.WheelCollider fl;
	public UnityEngine.WheelCollider fr;
	public jalan() {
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
        // inputSteer runs from -1 to 1 and is multiplied by 350 by default, so a fraction of 0.1
        // already gives 35 degrees.
        this.fl.steerAngle = this.inputSteer * this.inputSteer2;
        this.fr.steerAngle = this.inputSteer * this.inputSteer2;
    }
	public virtual void NavigateTowardsWaypoint () 
	{
        var target = this.waypoints[this.currentWaypoint].position;
        var relative = this.transform.InverseTransformPoint(new UnityEngine.Vector3(target.x, this.transform.position.y, target.z));
        // The fraction uses the target flattened to the car's height, so height differences do not
        // change the steering.
        this.inputSteer = relative.x / relative.magnitude;
        if (!(relative.magnitude >= 20f)) {
            this.currentWaypoint++;
            if (this.currentWaypoint >= this.waypoints.Length) {
                this.currentWaypoint = 0;
            }
        }
    }

	public virtual void GetWaypoints () 
	{
        UnityEngine.Transform[] children = this.waypointContainer.GetComponentsInChildren<UnityEngine.Transform>();
        // The second call sizes waypoints like children, with the container's own Transform
        // included. The loop shifts the other entries down to start at index 0, so the final slot
        // is never written.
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
