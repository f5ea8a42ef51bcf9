/*
 * Places a touch button texture from half the screen width and shows it while the static ShowGUI
 * is on, hit-testing each touch that begins on it.
 */
using UnityEngine;

public class guitL : MonoBehaviour {
	
	public WheelCollider rl;
    public WheelCollider rr;

    
    public static bool ShowGUI = false;
	
	public virtual void  Start (){
    	ShowGUI = true;
        // The offset is taken from half the screen width: a 1920-wide screen gives x = -240.
        int Width =  Screen.width / 2 - 1200;
        Rect inset = guiTexture.pixelInset;
        inset.x = Width;
        guiTexture.pixelInset = inset;
    }
	public virtual void  Update (){
        if(ShowGUI == true)
        {
        	guiTexture.enabled = true;
        }
        else
        {
        	guiTexture.enabled = false;
        }
            if(ShowGUI == true)
        if(Input.touchCount > 0)
        {
			for( int i = 0; i < Input.touchCount; ++i )
			{
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began)
				{
					if(guiTexture.HitTest(touch.position))
					{
						//gas	  
					}
				}
			}
										
		}
    }
}
