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
        this.maxSteer = (float)15;
    }
	public virtual void Start () 
	{
		this.GetPath();
	}

	/// <summary>
	/// GetComponentsInChildren includes pathGroup itself and grandchildren. The root is skipped,
	/// and nested transforms become path points.
	/// </summary>
	public virtual void GetPath () 
	{
		UnityScript.Lang.Array children = ((UnityScript.Lang.Array)((System.Array)(this.pathGroup.GetComponentsInChildren(typeof(UnityEngine.Transform)))));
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
	    
	}
	public virtual void  Main () 
	{
	}
}
