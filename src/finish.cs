/*
 * Times the player's run and shows the race result with immediate-mode GUI. Update keeps the count
 * running while pL is lit, until the finish trigger sets show. OnGUI turns the count into strings
 * that Update then copies to disStop. The trigger or a lit AILight, whichever comes first, claims
 * position 1, and the other side gets 2.
 */
using UnityEngine;
using System.Collections;

public class finish : MonoBehaviour {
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
    
	public Texture2D box ;
	public Texture2D timer;
	
    
    
	public virtual void Awake()
	{
		 tgk = Screen.height;
	}
	
	
	
	public virtual void  Update (){
		
		
		if(AILight.light.enabled == true)
		{
		// Only the first claim counts: once either side has set the positions, neither this check
		// nor the one in OnTriggerEnter passes again.
		if(AIposition == 0 )
		{
			AIposition = 1;
			playerPosition = 2;
			}
		}
		
		 if(pL.light.enabled == true && show == false)
		{
			 mula = true;
		 }
		
		if(mula == true)
        StartCoroutine("clock");
       
      
		// masaa and masaa1 are set in OnGUI, which runs after Update, so this text shows the
		// previous frame's time.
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
    	
    	   // stopWatch / 60 is whole-number division: a count of 90 shows "1 . 30 s".
    	   float seconds = (stopWatch / 60);
        float sixtieths =(stopWatch % 60);
         
        string secondsText = seconds.ToString();
        string sixtiethsText = sixtieths.ToString();
        
        masaa = seconds.ToString ();
        masaa1 = sixtieths.ToString ();
        
    	if(show == true)
    	{
	    	GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height) ,box);
			GUI.Label	(new Rect(0 ,0 ,Screen.width, Screen.height), "RESULT" ,style);
	    	GUI.Label (new Rect(Screen.width/2 - 200, Screen.height/2-90, 1000, 1000), "TIME : "+ secondsText + " . "+ sixtiethsText+" s"  ,style);
    	}
    	else
    	{
    		GUI.DrawTexture (new Rect (0,200,250,100) ,timer);
 	    	GUI.Label (new Rect(10, 200, 1000, 1000), "TIME : "+ secondsText + " . "+ sixtiethsText+" s"  ,style);
    		
    	}
    	
    	// The result does not wait for show, so LOSER appears as soon as AILight lights first,
    	// even before the player arrives.
    	if(playerPosition == 1 && AIposition == 2)
    	{
    		GUI.TextField 	(new Rect(Screen.width/2 - 200, Screen.height/2-50, 300, 300), "WIN" ,style);
    		
		}
		
		else if (playerPosition == 2 && AIposition == 1)
		{
			GUI.TextField 	(new Rect(Screen.width/2 - 200, Screen.height/2-50, 300, 300), "LOSER" ,style);
		}
	}
}
