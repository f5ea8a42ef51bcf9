/*
 * Drives a car for a touch-screen launch from a green light. Before the light, the player holds a
 * pedal button to build up amount; after it, the wheels rl and rr get the current gear's torque up
 * to that gear's speed limit. Each frame, Update reads the speed into skrg and applies torque,
 * brakes and friction. It then runs the pedal and gear buttons, the speed limit, the sound, the
 * camera and the breakdown check, in that order. OnGUI draws the rev meter and the gear readout
 * from the same fields.
 */
using UnityEngine;
using System.Collections;

public class guit1 : MonoBehaviour {
	
    
    /// <summary>
    /// These are static, so every instance shares them. They show or hide the pedal, gear-up and
    /// gear-down buttons and gate the touch handling for each.
    /// </summary>
    public static bool ShowGUI1 = false;
    public static bool ShowGUI2 = false;
    public static bool ShowGUI3 = false;
	
	float ratioZom = 0.5f;
	public Camera cam;
	bool broke = false;
	
	public float i;
	public WheelCollider rl;
	public WheelCollider rr;
	
	
	public Transform enginePart;
    public AudioClip engine;
    public AudioClip engine1;
	public AudioClip engine2;
	
	public Transform blowPart;
	public AudioClip blowOff;
	
	
	public Material brakeL;
	public Material brakeR;
	public Transform BraL;
	public Transform BraR;
	
	public Material brakeL1;
	public Material brakeR1;
	
	
    public GUITexture tmb;
    /// <summary>
    /// g, g1 and g2 are rebound between the unpressed and pressed textures, and each button's hit
    /// test and visibility follow whichever texture is bound.
    /// </summary>
    public GUITexture g;
    public GUITexture g1;
    public GUITexture g2;
   
 	public GUITexture padelGas;
    public GUITexture padelGasP;
   
    public GUITexture gearUp;
    public GUITexture gearUpP;
     
    public GUITexture gearDown;
    public GUITexture gearDownP;
    
    
    //colorful HUD

    public Texture2D meterRpm;
    public Texture2D meterRpmNeedleMin;
    public Texture2D meterRpmNeedleMax;
    
    
    public Texture2D gearHud;
    public Texture2D gearHudMin;
    public Texture2D gearHudMax;
    
    public Texture2D box;
 
   
   //normal HUD
    public float ayam;
    public GUIStyle style;
    public GUIStyle style1;
   
    private float engineIdle = 1.0f;
   
    private float skrg;
    public GameObject car;
   
    private float change;
    private float change1;
	
	
	/// <summary>
	/// Holds the torque for each gear, indexed by curGear from 0; its length sets curTotalGear and
	/// so the highest gear that can be reached.
	/// </summary>
	public float[] curTorque;
   
    public int curGear = 1;
   
    private float timePress;
    public float curTotalGear;
   
    private float topEachTorque;
   
    /// <summary>
    /// Divided by a gear's torque, this gives that gear's speed limit: 4480 / 112 = 40.
    /// </summary>
    public float multi = 4480;
   
	public bool gas = false;
	public float torque;
	
	
	public Light greenLight;
	bool tire = false;
	bool sounding = false;
	
	
	/// <summary>
	/// The launch rev level built up by the pedal before the light; it is also used as the wheels'
	/// forward friction stiffness.
	/// </summary>
	float amount = 0;
	 float maxAmount = 2;
	float ratioAmount;
	
	
    // Use this for initialization
    
    
    public virtual void  Start (){
       // Buttons are placed by fixed pixel offsets from the screen size: on a 1920-wide screen,
       // the tmb inset x is 20 and the pedal's is 1060.
       int Width =  Screen.width - 1900;
        Rect inset = tmb.guiTexture.pixelInset;
        inset.x = Width;
        tmb.guiTexture.pixelInset = inset;
       
        int Height2 = Screen.height - 450;
        inset = tmb.guiTexture.pixelInset;
        inset.y = Height2;
        tmb.guiTexture.pixelInset = inset;
           
        g = padelGas; g1 = gearUp; g2 = gearDown;
        int Width1 =  Screen.width - 860;
        inset = g.guiTexture.pixelInset;
        inset.x = Width1;
        g.guiTexture.pixelInset = inset;
        
        int Width2 =  Screen.width - 860;
        inset = g1.guiTexture.pixelInset;
        inset.x = Width2;
        g1.guiTexture.pixelInset = inset;
       
        int Width3 = Screen.width/2 - 1200;
        inset = g2.guiTexture.pixelInset;
        inset.x = Width3;
        g2.guiTexture.pixelInset = inset;
       
        // The pressed textures get the same positions, so a swap does not move the button. g, g1
        // and g2 stay on the pressed textures until the input handling rebinds them.
        g = padelGasP; g1 = gearUpP; g2 = gearDownP;
        
        int Width4 =  Screen.width - 860;
        inset = g.guiTexture.pixelInset;
        inset.x = Width4;
        g.guiTexture.pixelInset = inset;
        
        int Width5 =  Screen.width - 860;
        inset = g1.guiTexture.pixelInset;
        inset.x = Width5;
        g1.guiTexture.pixelInset = inset;
       
        int Width6 = Screen.width/2 - 1200;
        inset = g2.guiTexture.pixelInset;
        inset.x = Width6;
        g2.guiTexture.pixelInset = inset;
       
        ShowGUI1 = true;
        ShowGUI2 = true;
        ShowGUI3 = true;
      
       curTotalGear = curTorque.Length;
       
    }
   
   
   
    //Update is called once per frame
    public virtual void  Update (){
    	
    	

    	// skrg still holds last frame's speed here, because it is only read further down.
    	if(skrg > 1)
    	{
    		BraL.renderer.material = brakeL1;
    		BraR.renderer.material = brakeR1;
    	}
    	else
    	{
    	   BraL.renderer.material = brakeL;
    	   BraR.renderer.material = brakeR;		
    	}

		// amount / maxAmount gives the rev fraction, which is 1 at amount 2. It is used for the
		// idle pitch and the meter colour.
		ratioAmount = (amount/maxAmount);
    	
		// This runs every frame while the light is on; low starts only on the first, while the
		// pedal is still shown, so amount is lowered once, 5 seconds after the launch.
		if(greenLight.light.enabled == true)
		{
			gas = true;
			if(ShowGUI1 == true)
			StartCoroutine("low");
			ShowGUI1 = false;
		}
		
    	skrg = car.transform.rigidbody.velocity.magnitude;
    	
    	// Past topEachTorque, the drive is cut and a brake of 30 is applied, which holds the speed
    	// near the gear's limit.
    	if(gas == true)
    	{
    	 
			if(skrg <= topEachTorque)
			{
				rl.motorTorque = curTorque[curGear];
				rr.motorTorque = curTorque[curGear];
				rl.brakeTorque = 0;
				rr.brakeTorque = 0;
			}
			else
			{
				rl.motorTorque = 0;
				rr.motorTorque = 0;
				rl.brakeTorque = 30;
				rr.brakeTorque = 30;
			}
////////////////////////////////putar///////
	    	// Wheel friction is a struct, so it must be copied, edited and assigned back; the
	    	// stiffness follows the rev amount built up before launch.
	    	var forwardFriction = rl.forwardFriction;
			forwardFriction.stiffness = amount;
			rl.forwardFriction = forwardFriction;
			
			var forwardFriction1 = rr.forwardFriction;
			forwardFriction1.stiffness = amount;
			rr.forwardFriction= forwardFriction1;	
			  
		}
		else
		{
			rl.motorTorque = 0;
			rr.motorTorque = 0;
		    rl.brakeTorque = 30;
			rr.brakeTorque = 30;	

			var  forwardFriction2 = rl.forwardFriction;
			forwardFriction2.stiffness = amount;
			rl.forwardFriction= forwardFriction2;
			
			var  forwardFriction3 = rr.forwardFriction;
			forwardFriction3.stiffness = amount;
			rr.forwardFriction = forwardFriction3;

			// While the pedal is held before launch, amount climbs 0.05 per frame until it passes
			// maxAmount, so it can end one step above 2. When the pedal is released, amount falls
			// 0.1 per frame and can stop one step below 0.
			if(tire == true)
			{
				if( amount <= maxAmount)
				amount += 0.05f;	
				
			}
			else
			{
				if( amount > 0 )
				amount -= 0.1f;
			}
		}
		
	
		// topSpeed runs after the torque step, so the limit used above comes from the gear held
		// during the last frame.
		GetUp();
		GearrUP();
		GearrDown();
		topSpeed();
		
		// engineSound starts again only once its clips have played; engineBroken is started
		// every frame, so the broken check runs once per frame.
		if(sounding == false)
		StartCoroutine("engineSound");
		cmera();
		StartCoroutine("engineBroken");
    }
    
    
    
    
     //  the engine is gone broken on full speed
    
    public virtual IEnumerator engineBroken (){
		// Each frame above the gear's limit adds 0.1 to i, and nothing here lowers it, so about
		// fifty such frames in total break the engine.
		if ( skrg > topEachTorque) {
			i += 0.1f;
		}
		if(i > 5)
		{
			broke =true;
			// Every later frame starts this coroutine again, so each one waits 5 seconds and then
			// loads the menu scene.
			yield return new WaitForSeconds(5);
			Application.LoadLevel("menu");
		}
	}
    
    
    
    // gas/acceleration
    
     //  mobile input =============
    public virtual void  GetUp (){
        if(ShowGUI1 == true)
        {
			g.guiTexture.enabled = true;
        }
        else
        {
        	g.guiTexture.enabled = false;
        }
            // The else below belongs to the touch-count check. With ShowGUI1 on and no touch at
            // all, the pedal goes back to unpressed and tire clears; with ShowGUI1 off, nothing
            // here changes.
            if(ShowGUI1 == true)
        if(Input.touchCount > 0)
        {
			for( int i = 0; i < Input.touchCount; ++i )
			{
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began)
				{
					// Only a touch that begins on the button presses it. Holding it without
					// starting a new touch keeps tire set until every finger lifts.
					if(g.guiTexture.HitTest(touch.position))
					{
						 padelGasP.guiTexture.enabled = true;
                        padelGas.guiTexture.enabled = false;
                        g = padelGasP;
                      	tire = true;
					}
				}
			}
										
		}
		else
		{
			padelGas.guiTexture.enabled = true;
        	padelGasP.guiTexture.enabled = false;
        	g = padelGas;
        	tire = false;
		}
    }
    
   
    //Gear Up
    public virtual void  GearrUP (){
        
        if(ShowGUI2 == true)
        {
			g1.guiTexture.enabled = true;
        }
        else
        {
        	g1.guiTexture.enabled = false;
        }
            if(ShowGUI2 == true)
        if(Input.touchCount > 0)
        {
			
			for( var i = 0; i < Input.touchCount; ++i )
			{
				var touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began)
				{
					if(g1.guiTexture.HitTest(touch.position))
					{
						gearUpP.guiTexture.enabled = true;
                    	gearUp.guiTexture.enabled = false;
                        g1 = gearUpP;
						
						// This keeps curGear a valid index into curTorque: with 5 entries, it
						// stops at 4.
						if(curGear < curTotalGear - 1)
				            		{
			                    		curGear++;
			                    		// Only shifts made above speed 5 lower the engine pitch by
			                    		// 0.5 and narrow the view by 1.5. Both effects last until
			                    		// no finger is on the screen.
			                    		if(skrg > 5)
			                    		{
                    						change = 0.5f;
                    						change1 = 1.5f;
                    					}
		                    	
		                    			blowPart.audio.PlayOneShot(blowOff,blowOff.length);
		                    			
                    		 		 }

					}
				}
			}
									
		}
		else
		{
				gearUp.guiTexture.enabled = true;
                gearUpP.guiTexture.enabled = false;
                g1 = gearUp;
                
                // With no touch this frame, the button goes back to its unpressed texture and the
                // shift's pitch drop and view narrowing are cleared.
                change = 0;
                change1 = 0;
		}

       
    }
    
    //Gear down
    public virtual void  GearrDown (){
        
        if(ShowGUI3 == true)
        {
			g2.guiTexture.enabled = true;
        }
        else
        {
        	g2.guiTexture.enabled = false;
        }
        
        if(ShowGUI3 == true)	
        if(Input.touchCount > 0)
        {
			for( int i = 0; i < Input.touchCount; ++i )
			{
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began)
				{
					if(g2.guiTexture.HitTest(touch.position))
					{
						gearDownP.guiTexture.enabled = true;
		                gearDown.guiTexture.enabled = false;
		                g2 = gearDownP;
		                if(curGear > 0)
		                    		{
		                    		curGear--;
		                    		if(skrg > 5)
		                    		{
                    					change = 0.5f;
                    					change1 = 1.5f;
                    					
                    				}
		                    	}

					}
				}
			}
									
		}
		else
		{
		     gearDownP.guiTexture.enabled = false;
                gearDown.guiTexture.enabled = true;
                g2 = gearDown;
                
                change = 0;
                change1 = 0;
		}
    }
    
   
    //  engine sound
    public virtual IEnumerator engineSound (){
		// sounding stays true until the clips have played and the pitch is set, so Update never
		// runs two of these at once.
		sounding = true;
    
		 // At speed 10 or less, engine plays once; above that, engine1 plays and then engine2, and
		 // the wait covers only engine1.
		 if (skrg <= 10) {
			enginePart.audio.PlayOneShot(engine , engine.length);
			yield return new WaitForSeconds(engine.length);
		
		}
		else {
			enginePart.audio.PlayOneShot(engine1 , engine1.length);
			// engine2 follows once engine1 has played.
			yield return new WaitForSeconds(engine1.length);
		

			enginePart.audio.PlayOneShot(engine2 , engine2.length);
		}
		
		if (skrg <= 1) {
			   enginePart.audio.pitch = (engineIdle + ratioAmount);
		    }
	        else
	        {
			   // At speed 20 with a limit of 40 and no shift, the pitch is 1 + 0.5 = 1.5; when the
			   // car is nearly stopped, the pitch follows the pre-launch rev fraction instead.
			   enginePart.audio.pitch = (engineIdle + skrg / topEachTorque - change);

			}
			sounding = false;
	}
	
	//  top speed limiter
    public virtual void  topSpeed (){
    	
    	// Each gear's speed limit is inversely tied to its torque, so higher-torque gears reach
    	// their limit at a lower speed.
    	topEachTorque = (multi / curTorque[curGear]);
    	
    }
   
   
    
    //  Gear HUD <= varied graphic and numeric
    public virtual void  OnGUI (){
    	
    	// This is the needle angle before launch: amount 1.5 gives 135 degrees.
    	float speed1 = amount * 90;
    	string zz = speed1.ToString();
    	
    	string b = curGear.ToString();
		int speed = (int)(skrg);
        string a = speed.ToString();
 
 
//==========================engine is knocked out(s)=============================
 
 		if(broke == true)
		{
		// Clearing gas here cuts the drive and applies the brake from the next Update on.
		gas = false;
			GUI.DrawTexture (new Rect (Screen.width-576 , Screen.height/2 , 320 , 50) ,box);
			GUI.Label(new Rect(Screen.width-576,Screen.height/2,90,90), "ENGINE KNOCKOUT !!!",style1);
		
		}
        
        
            ayam = Screen.width / 2;

            // Lerp clamps the ratio to the range 0 to 1, so the needle runs from 0 to 180 degrees:
            // speed 20 against a limit of 40 gives 90.
            float knob = skrg /topEachTorque;
            float knob1 = Mathf.Lerp (0, 180, knob);
            
            GUI.DrawTexture (new Rect (Screen.width-800 , Screen.height-200 , 256 , 256 ) ,meterRpm);
            
            GUI.DrawTexture (new Rect (Screen.width-610 , Screen.height-200 , 90 , 90 ) ,gearHud);
            
            
            
            // A moving car switches to style1 and the Max textures within 10 of its limit. At
            // speed 1 or less, the switch happens when the rev fraction passes 1 instead.
            if(skrg > 1)
            {
				if(topEachTorque - 10 < skrg)
				{
			
					GUI.Label(new Rect(Screen.width-576,Screen.height-175,90,90), b, style1 );
			
					GUI.DrawTexture (new Rect (Screen.width-540 , Screen.height-200 , 40 , 40 ) ,gearHudMax);
            
           
					GUI.Label(new Rect(Screen.width-690,Screen.height-100,256,256), a, style1);
            
					// RotateAroundPivot changes GUI.matrix for all later drawing in this pass, so
					// the needle is drawn last and the labels before it stay upright.
					GUIUtility.RotateAroundPivot(knob1 , new Vector2(Screen.width-671 , Screen.height-71));
					GUI.DrawTexture (new Rect (Screen.width-800 , Screen.height-200 , 256 , 256 ) ,meterRpmNeedleMax);
					
				}
				else
				{
			
					GUI.Label(new Rect(Screen.width-576,Screen.height-175,90,90), b, style);
			
					GUI.DrawTexture (new Rect (Screen.width-540 , Screen.height-200 , 40 , 40 ) ,gearHudMin);
            
           
					GUI.Label(new Rect(Screen.width-690,Screen.height-100,256,256), a, style);
            
					GUIUtility.RotateAroundPivot(knob1 , new Vector2(Screen.width-671 , Screen.height-71));
					GUI.DrawTexture (new Rect (Screen.width-800 , Screen.height-200 , 256 , 256 ) ,meterRpmNeedleMin);
				}
				
			}
			else if(ratioAmount <= 1)
            {
			
					GUI.Label(new Rect(Screen.width-576,Screen.height-175,90,90), b, style );
			
					GUI.DrawTexture (new Rect (Screen.width-540 , Screen.height-200 , 40 , 40 ) ,gearHudMin);
            
           
					GUI.Label(new Rect(Screen.width-690,Screen.height-100,256,256), a, style);
            
					GUIUtility.RotateAroundPivot(speed1 , new Vector2(Screen.width-671 , Screen.height-71));
					GUI.DrawTexture (new Rect (Screen.width-800 , Screen.height-200 , 256 , 256 ) ,meterRpmNeedleMin);
					
            }
        	else
        	{
        		GUI.Label(new Rect(Screen.width-576,Screen.height-175,90,90), b, style1);
			
					GUI.DrawTexture (new Rect (Screen.width-540 , Screen.height-200 , 40 , 40 ) ,gearHudMax);
            
           
					GUI.Label(new Rect(Screen.width-690,Screen.height-100,256,256), a, style1);
            
					GUIUtility.RotateAroundPivot(speed1 , new Vector2(Screen.width-671 , Screen.height-71));
					GUI.DrawTexture (new Rect (Screen.width-800 , Screen.height-200 , 256 , 256 ) ,meterRpmNeedleMax);
        	}
    }
    
    
        //take the camrea to go forward n-orother
    public virtual void  cmera (){
        // The speed here is read from this object's own rigidbody, not from car.
        float spd = gameObject.rigidbody.velocity.magnitude;
        // A view past 120 is not set, so it stays at the last one up to 120.
        if(60  + ratioZom * spd - change1 <= 120)
        {
        // Field of view widens by half the speed; change1 narrows it while a shift's touch is held.
        cam.fieldOfView = 60  + ratioZom * spd - change1;
        }
    }
    
    //N-Gas
    public virtual IEnumerator low (){
    	
    	yield return new WaitForSeconds(5);
    	// An amount of 0.53 or less is left alone; 1.0 becomes 0.9.
    	if( amount > 0.53f )
    	amount -= 0.1f;
    }
}
