/// <summary>
/// When any collider leaves this object's trigger, disables the AiEngine component on the AI
/// object, which stops its updates.
/// </summary>
[System.Serializable]
public class stopAI : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject AI;
	public stopAI()
	{
	}
	public virtual void OnTriggerExit (UnityEngine.Collider Other) 
	{
        AiEngine engine = this.AI.GetComponent<AiEngine>();
        engine.enabled = false;
    }
	public virtual void  Main () 
	{
	}
}
