/*
 * Counts frames for a rival racer while pL is lit and AIlight is still dark, showing the count on
 * a TextMesh. Entering this trigger lights AIlight and stops the count.
 */
using UnityEngine;
using System.Collections;

public class AiCross : MonoBehaviour {
	
	public Light AIlight;
	
 	public bool mula = false;
    public TextMesh disStop1;
    public Light pL;
    public int stopWatch = 0;
    public string masaa ;
    public string masaa1 ;
   
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
		
		
		
		
	    // The division is done on integers before the float conversion, so a stopWatch of 125
	    // gives seconds 2 and sixtieths 5, shown as "2 . 5s".
	    float seconds = (stopWatch / 60);
        float sixtieths =(stopWatch % 60);
         
        masaa = seconds.ToString ();
        masaa1 = sixtieths.ToString ();
        disStop1.text = masaa + " . " + masaa1 + "s" ;
        
        if(pL.light.enabled == true && AIlight.light.enabled == false)
        {
        	mula = true;
        }
        
        if(mula == true)
        StartCoroutine("clock");
	}
	
	public virtual void  OnTriggerEnter (){
		AIlight.light.enabled = true;
		mula = false;
	}
	
	public virtual IEnumerator clock (){
        stopWatch ++;
		yield return new WaitForSeconds (1); 
    }
}
