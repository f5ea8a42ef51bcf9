/// <summary>
/// Marks one point of a linked route in which each point holds a reference to the next. The point
/// flagged isStart is published through the shared static start. CalculateTargetPosition tells a
/// caller whether to aim at this point or at the one after it. In the editor each point is drawn as
/// a translucent red cube, with a green line to its successor.
/// </summary>
[System.Serializable]
public class WayPoint : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static WayPoint start;
    public WayPoint next;
    public bool isStart;
    public WayPoint() {
    }
    public virtual UnityEngine.Vector3 CalculateTargetPosition (UnityEngine.Vector3 position) 
    {
        // A caller 6 or more units away aims here; at distance 5 the result is next's position
        // instead.
        if (UnityEngine.Vector3.Distance(this.transform.position, position) >= 6) {
            return this.transform.position;
        }
        return this.next.transform.position;
    }
    public virtual void Awake () 
	{
        if (!this.next) {
            UnityEngine.Debug.Log("This waypoint is not connected,you need to set the next waypoint!", this);
        }
        // If several points set isStart, start ends up as the one whose Awake runs last.
        if (this.isStart) {
            WayPoint.start = this;
        }
    }
	public virtual void OnDrawGizmos () 
	{
        UnityEngine.Gizmos.color = new UnityEngine.Color(1f, 0f, 0f, 0.3f);
        UnityEngine.Gizmos.DrawCube(this.transform.position, new UnityEngine.Vector3(5f, 5f, 5f));
        if (this.next) {
            UnityEngine.Gizmos.color = UnityEngine.Color.green;
            UnityEngine.Gizmos.DrawLine(this.transform.position, this.next.transform.position);
        }
    }
	public virtual void  Main () 
	{
	}
}
