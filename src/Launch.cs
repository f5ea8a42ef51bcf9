/// <summary>
/// A component whose Start, Update and Main methods all have empty bodies.
/// </summary>
[System.Serializable]
public class Launch : UnityEngine.MonoBehaviour
{
	public virtual void Start () 
	{
	
	}
	
	public virtual void Update () 
	{
	
	}
	public virtual void  Main () 
	{
	}
}
