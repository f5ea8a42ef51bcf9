/*
 * Entering this trigger plays the anui clip on this object's animation.
 */
using UnityEngine;

public class lightt : MonoBehaviour {

	public AnimationClip anui;
	
	public virtual void  Start (){
		
	}

	public virtual void  OnTriggerEnter ( Collider Other  ){
     
        animation.clip = anui;
		animation.Play();
	}
	
}
