/*
 * Uses the same timing and race-result logic as finish but draws no background textures. The time
 * appears near the bottom of the screen only after the finish trigger sets show. WIN or LOSER
 * appears once either the trigger or a lit AILight claims position 1.
 */
using UnityEngine;
using System.Collections;

public class finish1 : MonoBehaviour {
	public bool show = false;
	public GUIStyle style;
    
   
 
 	public Light pL;
 	public bool mula = false;
    public int stopWatch = 0;
    public float tgk;
    
    
    public TextMesh disStop ;
    public string masaa ;
    public string masaa1 ;
    
   
   
   
    
    public Light playerLight;
    public Light AILight;
   
    public int playerPosition = 0;
    public int AIposition = 0;
    
	
    
    
	/// <summary>
	/// The screen height is read on load, and tgk is never read here.
	/// </summary>
	public virtual void Awake()
	{
		 tgk = Screen.height;
	}
	
	
	
	public virtual void  Update (){
		
		
		if(AILight.light.enabled == true)
		{
		if(AIposition == 0 )
		{
			AIposition = 1;
			playerPosition = 2;
			}
		}
		
		 if(pL.light.enabled == true && show == false)
		{
			 // After the trigger sets show, this check no longer sets mula, so the count stops and
			 // the shown time freezes.
			 mula = true;
		 }
		
		if(mula == true)
        StartCoroutine("clock");
       
      
		disStop.text = masaa + " . " + masaa1 + "s" ;
        
        

    }
    
    
    public virtual void  OnTriggerEnter ( Collider other  ){
    		
		show = true;
		mula = false;
		
		playerLight.light.enabled = true;
		
		if(playerPosition == 0)
		{
		playerPosition = 1;
		AIposition = 2;
		}
		
	}
    
   public virtual IEnumerator  clock (){
        stopWatch ++;
		yield return new WaitForSeconds (1); 
    }
    
    public virtual void  OnGUI (){
    	
    	   // The count is split into whole sixties and a remainder: 61 shows "1 . 1 s".
    	   float seconds = (stopWatch / 60);
        float sixtieths =(stopWatch % 60);
         
        string secondsText = seconds.ToString();
        string sixtiethsText = sixtieths.ToString();
        
        masaa = seconds.ToString ();
        masaa1 = sixtieths.ToString ();
        
    	// Only the time label depends on show; the result labels below depend only on the
    	// positions.
    	if(show == true)
    	GUI.Label (new Rect(Screen.width/2 - 200, Screen.height - 90, 1000, 1000), "TIME : "+ secondsText + " . "+ sixtiethsText+" s"  ,style);
    	
    	
    	if(playerPosition == 1 && AIposition == 2)
    	{
    		GUI.TextField 	(new Rect(Screen.width/2 - 200, Screen.height - 50, 300, 300), "WIN" ,style);
    		
		}
		
		else if (playerPosition == 2 && AIposition == 1)
		{
			GUI.TextField 	(new Rect(Screen.width/2 - 200, Screen.height-50, 300, 300), "LOSER" ,style);
		}
	}
}
