/*
 * On start, loads the backGroundMusic scene on top of the current one.
 */
using UnityEngine;

public class loadd : MonoBehaviour {
	public virtual void  Start (){
	Application.LoadLevelAdditive("backGroundMusic");
	}
	
	public virtual void  Update (){
	
	}
}
