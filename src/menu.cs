/// <summary>
/// Runs a touch main menu of image buttons. Start places the buttons at offsets from the screen
/// size and shows them. Each Update advances a cycling counter, then checks for new touches on the
/// exit, versus and garage buttons. Exit quits, garage loads the garage scene, and versus loads one
/// of four levels chosen by the counter's value in that frame. Each ShowGUI flag both shows its
/// button and gates its touch handling.
/// </summary>
[System.Serializable]
public class menu : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture vs;
    public UnityEngine.GUITexture garage;
    public UnityEngine.GUITexture exit;
    public UnityEngine.GUITexture sett;
    public UnityEngine.GUITexture tradeMark;
    public bool ShowGUI;
    public bool ShowGUI1;
    public bool ShowGUI2;
    public int randomm;
    public menu() {
    }
    public virtual void Start () 
	{
        // pixelInset is a Rect struct, so each inset is copied, changed and written back. On a
        // 1920 by 1080 screen, sett lands at x 620, y 130, and on screens narrower than 1900
        // pixels some x values come out negative.
        int settX = UnityEngine.Screen.width - 1300;
        UnityEngine.Rect settInset = this.sett.guiTexture.pixelInset;
        settInset.x = settX;
        this.sett.guiTexture.pixelInset = settInset;
        int settY = UnityEngine.Screen.height - 950;
        settInset = this.sett.guiTexture.pixelInset;
        settInset.y = settY;
        this.sett.guiTexture.pixelInset = settInset;

        int vsX = UnityEngine.Screen.width - 1900;
        UnityEngine.Rect vsInset = this.vs.guiTexture.pixelInset;
        vsInset.x = vsX;
        this.vs.guiTexture.pixelInset = vsInset;
        int vsY = UnityEngine.Screen.height - 950;
        vsInset = this.vs.guiTexture.pixelInset;
        vsInset.y = vsY;
        this.vs.guiTexture.pixelInset = vsInset;

        int garageX = UnityEngine.Screen.width - 1700;
        UnityEngine.Rect garageInset = this.garage.guiTexture.pixelInset;
        garageInset.x = garageX;
        this.garage.guiTexture.pixelInset = garageInset;
        int garageY = UnityEngine.Screen.height - 950;
        garageInset = this.garage.guiTexture.pixelInset;
        garageInset.y = garageY;
        this.garage.guiTexture.pixelInset = garageInset;

        int exitX = UnityEngine.Screen.width - 1500;
        UnityEngine.Rect exitInset = this.exit.guiTexture.pixelInset;
        exitInset.x = exitX;
        this.exit.guiTexture.pixelInset = exitInset;
        int exitY = UnityEngine.Screen.height - 950;
        exitInset = this.exit.guiTexture.pixelInset;
        exitInset.y = exitY;
        this.exit.guiTexture.pixelInset = exitInset;

        // tradeMark shares vs's x but sits 500 pixels higher, at screen height minus 450.
        int tradeMarkX = UnityEngine.Screen.width - 1900;
        UnityEngine.Rect tradeMarkInset = this.tradeMark.guiTexture.pixelInset;
        tradeMarkInset.x = tradeMarkX;
        this.tradeMark.guiTexture.pixelInset = tradeMarkInset;
        int tradeMarkY = UnityEngine.Screen.height - 450;
        tradeMarkInset = this.tradeMark.guiTexture.pixelInset;
        tradeMarkInset.y = tradeMarkY;
        this.tradeMark.guiTexture.pixelInset = tradeMarkInset;

        this.ShowGUI = true;
        this.ShowGUI1 = true;
        this.ShowGUI2 = true;
    }
	public virtual void Update () 
	{
        // randomm steps 0, 1, 2, 3, 4, 5 and back to 0, one step per frame, so it repeats every
        // six frames.
        if (this.randomm < 5) {
            this.randomm++;
        } else {
            this.randomm = 0;
        }
        // randomm is advanced before versus reads it, so a tap sees this frame's value.
        this.exitApp();
        this.versus();
        this.garageGo();
    }
    public virtual void exitApp () 
	{
        bool on = true;
        if (this.ShowGUI == on) {
            this.exit.guiTexture.enabled = true;
        } else {
            this.exit.guiTexture.enabled = false;
        }
        // Touches count only while the button is shown and only in the frame a touch begins, so
        // holding a finger on the button does not repeat the action.
        if (this.ShowGUI == on && UnityEngine.Input.touchCount > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                if (touch.phase == UnityEngine.TouchPhase.Began && this.exit.guiTexture.HitTest(touch.position)) {
                    UnityEngine.Application.Quit();
                }
            }
        }
    }
    public virtual void versus () 
	{
        bool on = true;
        if (this.ShowGUI1 == on) {
            this.vs.guiTexture.enabled = true;
        } else {
            this.vs.guiTexture.enabled = false;
        }
        if (this.ShowGUI1 == on && UnityEngine.Input.touchCount > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                if (touch.phase == UnityEngine.TouchPhase.Began && this.vs.guiTexture.HitTest(touch.position)) {
                    // Only values 1 to 4 load a level; a tap while randomm is 0 or 5 does nothing.
                    if (this.randomm == 1) {
                        UnityEngine.Application.LoadLevel("level1");
                    } else if (this.randomm == 2) {
                        UnityEngine.Application.LoadLevel("level2");
                    } else if (this.randomm == 3) {
                        UnityEngine.Application.LoadLevel("level3");
                    } else if (this.randomm == 4) {
                        UnityEngine.Application.LoadLevel("level4");
                    }
                }
            }
        }
    }
    public virtual void garageGo () 
	{
        bool on = true;
        if (this.ShowGUI2 == on) {
            this.garage.guiTexture.enabled = true;
        } else {
            this.garage.guiTexture.enabled = false;
        }
        if (this.ShowGUI2 == on && UnityEngine.Input.touchCount > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                // Each touch that begins on the garage button in this frame makes its own
                // LoadLevel call.
                if (touch.phase == UnityEngine.TouchPhase.Began && this.garage.guiTexture.HitTest(touch.position)) {
                    UnityEngine.Application.LoadLevel("garage");
                }
            }
        }
    }
	public virtual void  Main () 
	{
	}
}
