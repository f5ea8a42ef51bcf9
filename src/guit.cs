/*
 * A touch-driven car controller. Each frame Update reads the car's speed into skrg, polls three
 * on-screen touch buttons (gas pedal, gear up and gear down), sets motor torque, brake torque and
 * forward friction on the wheel colliders rl and rr, and recomputes the speed cap topEachTorque
 * for the current gear. It also starts the engine-sound and engine-broken coroutines and updates
 * the camera's field of view. The shared field amount rises while the pedal is held and sets wheel
 * stiffness, engine pitch and the idle needle. Shifts set change and change1, which lower the
 * engine pitch and the field of view. Start must run first to place the textures and count the
 * gears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class guit : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool ShowGUI1;
	[System.NonSerialized]
	public static bool ShowGUI2;
	[System.NonSerialized]
	public static bool ShowGUI3;
	/// <summary>
	/// Field of view added per unit of speed in cmera.
	/// </summary>
	private float ratioZom = 0.5f;
	public Camera cam; 
	/// <summary>
	/// Set by engineBroken. OnGUI then clears gas and draws the knockout box.
	/// </summary>
	private bool broke;
	/// <summary>
	/// True while an engineSound coroutine runs, so Update starts no second one.
	/// </summary>
	private bool sounding;
/// <summary>
/// Grows by 0.1 on each engineBroken run made while skrg is above topEachTorque, and is never
/// lowered. Since a run starts every frame, passing 5 takes about 51 frames over the cap.
/// </summary>
private float i;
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
public Transform BraL1;
public Transform BraR1;

	public GUITexture tmb;
	
	/// <summary>
	/// These hold the normal or pressed texture of each button, whichever is current, and HitTest
	/// is run against that one.
	/// </summary>
	GUITexture g;
	GUITexture g1;
	GUITexture g2;
	
	public GUITexture padelGas; 
	public GUITexture padelGasP;
	
	public GUITexture gearUp; 
	public GUITexture gearUpP;
	
	public GUITexture gearDown;
	public GUITexture gearDownP;

	public Texture2D meterRpm;
	public Texture2D meterRpmNeedleMin;
	public Texture2D meterRpmNeedleMax;
	
	public Texture2D gearHud;
	public Texture2D gearHudMin;
	public Texture2D gearHudMax;
	
	public Texture2D box;
	public float ayam;
	public GUIStyle style;
	public GUIStyle style1;
private float engineIdle = 1f;

	private float skrg;
	public GameObject car;
	private float change = 0;
	private float change1 = 0;
	public float[] curTorque;
	public int curGear = 1;
	private float timePress;
	public float curTotalGear;
	private float topEachTorque;
	public float multi = 4480;
	
	public bool gas = false;
	public float torque; 
	public Light greenLight;
	
	
	// Use this for initialization
	public virtual void Start () {

// Insets are offsets from the screen size: on a 1920-wide screen tmb's x becomes 20, the gas
// pedal's 1060 and gear down's 960 - 1200 = -240.
int tmbX = Screen.width-1900;
Rect tmbInsetX = tmb.guiTexture.pixelInset;
tmbInsetX.x = tmbX;
tmb.guiTexture.pixelInset = tmbInsetX;

int tmbY = Screen.height-450;
Rect tmbInsetY = tmb.guiTexture.pixelInset;
tmbInsetY.y = tmbY;
tmb.guiTexture.pixelInset = tmbInsetY;

g=padelGas;
g1 = gearUp;
g2 = gearDown;

int gasX = Screen.width - 860;
Rect gasInset = g.guiTexture.pixelInset;
gasInset.x = gasX;
g.guiTexture.pixelInset = gasInset;

int gearUpX = Screen.width - 860;
Rect gearUpInset = g1.guiTexture.pixelInset;
gearUpInset.x = gearUpX;
g1.guiTexture.pixelInset = gearUpInset;

int gearDownX = Screen.width/2 - 1200;
Rect gearDownInset = g2.guiTexture.pixelInset;
gearDownInset.x = gearDownX;
g2.guiTexture.pixelInset = gearDownInset;


// The pressed textures get the same x as the normal ones, so swapping them does not move the
// button.
g=padelGasP;
g1 = gearUpP;
g2 = gearDownP;

int gasPressedX = Screen.width - 860;
Rect gasPressedInset = g.guiTexture.pixelInset;
gasPressedInset.x = gasPressedX;
g.guiTexture.pixelInset = gasPressedInset;

int gearUpPressedX = Screen.width - 860;
Rect gearUpPressedInset = g1.guiTexture.pixelInset;
gearUpPressedInset.x = gearUpPressedX;
g1.guiTexture.pixelInset = gearUpPressedInset;

int gearDownPressedX = Screen.width/2 - 1200;
Rect gearDownPressedInset = g2.guiTexture.pixelInset;
gearDownPressedInset.x = gearDownPressedX;
g2.guiTexture.pixelInset = gearDownPressedInset;

ShowGUI1 = true;
ShowGUI2 = true;
ShowGUI3 = true;

// curGear indexes curTorque, so it must stay within 0 to Length-1. The starting gear of 1 needs at
// least two entries.
curTotalGear = curTorque.Length;

		
	}
	
	// Update is called once per frame
	public virtual void Update () {



// skrg still holds last frame's speed here, because it is read again further down.
if(skrg <= 1)
{BraL.renderer.material = brakeL;
BraR.renderer.material = brakeR;
BraL1.renderer.material = brakeL;
BraR1.renderer.material = brakeR;}

else
{BraL.renderer.material = brakeL1;
BraR.renderer.material = brakeR1;
BraL1.renderer.material = brakeL1;
BraR1.renderer.material = brakeR1;}


// With maxAmount 2, amount 1 gives 0.5. The ratio sets the idle pitch and picks the needle in
// OnGUI.
ratioAmount = amount/maxAmount;
	// Once set, gas is cleared only by OnGUI after broke.
	if(greenLight.light.enabled == true)
	{
		gas = true;
		// Started once, on the first frame the light is on while the pedal is still shown; it
		// lowers amount by 0.1 five seconds later, but only while amount is above 0.53.
		if(ShowGUI1 == true)
		StartCoroutine(low());
		ShowGUI1 = false;
	}
		
		GetUp();
	skrg = car.transform.rigidbody.velocity.magnitude;
		
		if(gas == true)
		{
		// Drive only below this gear's cap. Above it, torque is cut and a brake torque of 30
		// applied.
		if(skrg <= topEachTorque)
		{
		rl.motorTorque = curTorque[curGear];
		rr.motorTorque = curTorque[curGear];
		
		rl.brakeTorque = 0;
		rr.brakeTorque = 0;
		
		}
		else{
		
		rl.motorTorque = 0;
		rr.motorTorque = 0;
		
		rl.brakeTorque = 30;
		rr.brakeTorque = 30;
		}
		
		
		
		
WheelFrictionCurve frictionL = rl.forwardFriction;
	 frictionL.stiffness = amount;
	rl.forwardFriction = frictionL;
	
WheelFrictionCurve frictionR = rr.forwardFriction;
	frictionR.stiffness = amount;
	rr.forwardFriction = frictionR;
	}
	else
	{
		rl.motorTorque = 0;
		rr.motorTorque = 0;
		
		rl.brakeTorque = 30;
		rr.brakeTorque = 30;
		
WheelFrictionCurve frictionL = rl.forwardFriction;
	 frictionL.stiffness = amount;
	rl.forwardFriction = frictionL;
	
WheelFrictionCurve frictionR = rr.forwardFriction;
	frictionR.stiffness = amount;
	rr.forwardFriction = frictionR;
		
	// Before the light, a held pedal adds 0.05 per frame. The check comes before the add, so
	// amount can end at about 2.05, and release subtracts 0.1 per frame while above 0, ending up
	// to a step below zero.
	if(tire == true)
	{
	if(amount <= maxAmount)amount = amount + 0.05f;}
	else if(amount > 0) amount = amount - 0.1f;
	}
		
		// A new gear reaches the wheels' torque next frame, but topSpeed below already uses it.
		GearrUP();
		
		GearrDown();
				
				topSpeed();
				
				
				if(sounding == false)
				StartCoroutine(engineSound());
				
				cmera();

// A new coroutine starts every frame, and each run adds at most 0.1 to i.
StartCoroutine(engineBroken());


	}

public virtual IEnumerator engineBroken () {

if(skrg > topEachTorque)i = i+0.1f;

if(i > 5)
{
broke = true;
yield return new WaitForSeconds(5);
Application.LoadLevel("menu");
}

}

public virtual void GetUp () {

		if(ShowGUI1 == true)g.guiTexture.enabled=true;
			else g.guiTexture.enabled=false;
			// The else belongs to the touch-count test, so the pedal is released only when no
			// finger touches the screen. A press needs a touch that begins on the texture.
			if(ShowGUI1 == true)
			if(Input.touchCount > 0)
			{
				for(int i = 0; i < Input.touchCount; ++i )
				{
					Touch t = Input.GetTouch(i);
					
					if(t.phase == TouchPhase.Began && g.guiTexture.HitTest(t.position ))
					{
						padelGasP.guiTexture.enabled = true;
						padelGas.guiTexture.enabled = false;
						g = padelGasP;
						tire = true;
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

public virtual void GearrUP () {

		if(ShowGUI2 == true)g1.guiTexture.enabled=true;
						else g1.guiTexture.enabled=false;
				if(ShowGUI2 == true)
		if(Input.touchCount > 0)
		{
			for(int i = 0; i < Input.touchCount; ++i )
			{
				Touch t = Input.GetTouch(i);
				
				if(t.phase == TouchPhase.Began && g1.guiTexture.HitTest(t.position))
				{
					gearUpP.guiTexture.enabled = true;
					gearUp.guiTexture.enabled = false;
					g1 = gearUpP;
					
					// With five torque entries the highest gear reached is 4. The blow-off sound
					// plays only when a shift happens.
					if(curGear < curTotalGear-1)
					{
					curGear = curGear + 1;
					
					
					// Above 5 speed units a shift briefly drops engine pitch by 0.5 and narrows
					// the field of view by 1.5. Both go back to 0 once no touch is held.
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
		else
		{
			gearUp.guiTexture.enabled = true;
					gearUpP.guiTexture.enabled = false;
					g1 = gearUp;
					change = 0;
					change1 = 0;
		}
}

public virtual void GearrDown () {

		if(ShowGUI3 == true)g2.guiTexture.enabled=true;
						else g2.guiTexture.enabled=false;
						if(ShowGUI3 == true)
		if(Input.touchCount > 0)
		{
			for(int i = 0; i < Input.touchCount; ++i )
			{
				Touch t = Input.GetTouch(i);
				
				if(t.phase == TouchPhase.Began && g2.guiTexture.HitTest(t.position ))
				{
					gearDownP.guiTexture.enabled = true;
					gearDown.guiTexture.enabled = false;
					g2 = gearDownP;
					
				// Gear 0 is the lowest.
				if(curGear > 0)
		{
		curGear = curGear - 1;
		
		
		if(skrg > 5)
		{
		change = 0.5f;
		change1 = 1.5f;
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


	public virtual IEnumerator engineSound () {
		// Set before the first wait so Update, checking every frame, starts no overlap.
		sounding = true;
	
	
		// Started again only once its clips have played, so one-shots do not stack. Each wait
		// lasts as long as the clip just played.
		if(skrg <= 10)
			{
			enginePart.audio.PlayOneShot(engine,engine.length);
			yield return new WaitForSeconds(engine.length);
			}
			else
			{
			enginePart.audio.PlayOneShot(engine1,engine1.length);
			yield return new WaitForSeconds(engine1.length);
			enginePart.audio.PlayOneShot(engine2,engine2.length);
			}
			
		// Moving: with skrg 4 and cap 8 the pitch is 1 + 0.5 = 1.5, or 1.0 just after a shift.
		// Standing: amount 2 gives 1 + 1 = 2.
		if(skrg > 1)		
		enginePart.audio.pitch = engineIdle + skrg/topEachTorque - change; 
		else
		enginePart.audio.pitch = engineIdle + ratioAmount*1;
		sounding = false;
		
		
	}
	
	public virtual void topSpeed () {
	
		// The cap falls as gear torque rises: 4480 / 560 = 8.
		topEachTorque = multi / curTorque[curGear];
	
	}


private float amount;
private float maxAmount = 2;
private float ratioAmount;
/// <summary>
/// True while the pedal texture is pressed. It drives the rise and fall of amount.
/// </summary>
private bool tire;

public virtual void OnGUI () {


// amount 2 gives 180 degrees, the same sweep as the speed needle.
float percentageH =  amount*90;

string displayH = percentageH.ToString();

string display1 = curGear.ToString();

int spPresent = (int)skrg;

string display = spPresent.ToString();

if(broke == true)
{
gas = false;
GUI.DrawTexture( new Rect(Screen.width-576,Screen.height/2,320,50), box);
		GUI.Label( new Rect(Screen.width-576,Screen.height/2,90,90), "ENGINE KNOCKOUT !!!",style1);

}



ayam = Screen.width/2;


// Lerp clamps to 0..1, so the needle stops at 180 once the cap is reached. skrg 4 of a cap of 8
// gives 90.
float speedAngle = skrg/topEachTorque;
	float angle = Mathf.Lerp(0, 180, speedAngle);


		// Draw the meter graphics

		GUI.DrawTexture(new Rect(Screen.width-800, Screen.height-200, 256,256), meterRpm);
		
		GUI.DrawTexture(new Rect(Screen.width-610, Screen.height-200, 90,90), gearHud);
		
		// Above speed 1 the needle shows speed. Otherwise it shows amount, for revving in place.
		if(skrg > 1)
		{
		
		// At 10 or more below the cap the Min textures and style are used. With a cap of 40, speed
		// 31 already switches to Max and style1.
		if(topEachTorque-10 >= skrg)
		{
		
		GUI.Label( new Rect(Screen.width-576,Screen.height-175,90,90), display1,style);
		
		GUI.DrawTexture(new Rect(Screen.width-540, Screen.height-200, 40,40), gearHudMin);
		
		GUI.Label( new Rect(Screen.width-690,Screen.height-100,256,256), display,style);

		// RotateAroundPivot changes the GUI matrix for everything drawn after it in this call, so
		// the needle is drawn last. The pivot sits near the centre of the 256-pixel dial.
		GUIUtility.RotateAroundPivot(angle, new Vector2((Screen.width-671),(Screen.height-71)));
		
		GUI.DrawTexture(new Rect(Screen.width-800, Screen.height-200, 256,256), meterRpmNeedleMin);
		
		}
		else
		{
GUI.Label( new Rect(Screen.width-576,Screen.height-175,90,90), display1,style1);
		
GUI.DrawTexture(new Rect(Screen.width-540, Screen.height-200, 40,40), gearHudMax);

GUI.Label( new Rect(Screen.width-690,Screen.height-100,256,256), display,style1);		
		
		GUIUtility.RotateAroundPivot(angle, new Vector2((Screen.width-671),(Screen.height-71)));
		
		GUI.DrawTexture(new Rect(Screen.width-800, Screen.height-200, 256,256), meterRpmNeedleMax);
		
		}}
		else
		{
		
		// This switches at amount 1, half of maxAmount.
		if(ratioAmount <= 1)
		{
		GUI.Label( new Rect(Screen.width-576,Screen.height-175,90,90), display1,style);
		
		GUI.DrawTexture(new Rect(Screen.width-540, Screen.height-200, 40,40), gearHudMin);		
		
		GUI.Label( new Rect(Screen.width-690,Screen.height-100,256,256), display,style);

		GUIUtility.RotateAroundPivot(percentageH, new Vector2((Screen.width-671),(Screen.height-71)));
		
		GUI.DrawTexture(new Rect(Screen.width-800, Screen.height-200, 256,256), meterRpmNeedleMin);
		}
		else
		{
GUI.Label( new Rect(Screen.width-576,Screen.height-175,90,90), display1,style1);
		
GUI.DrawTexture(new Rect(Screen.width-540, Screen.height-200, 40,40), gearHudMax);

GUI.Label( new Rect(Screen.width-690,Screen.height-100,256,256), display,style1);		
		
		GUIUtility.RotateAroundPivot(percentageH, new Vector2((Screen.width-671),(Screen.height-71)));
		
		GUI.DrawTexture(new Rect(Screen.width-800, Screen.height-200, 256,256), meterRpmNeedleMax);
		
		}
		
		}
}

	public virtual void cmera () {
	
	// Speed here comes from this object's rigidbody, while skrg comes from car.
	float vel = gameObject.rigidbody.velocity.magnitude;
			
		// A field of view past 120 is not set, so it stays at the last one up to 120. Below that
		// it is 60 plus half the speed, so 40 units of speed gives 80.
		if(60 + ratioZom*vel - change1 <= 120)
		cam.fieldOfView = 60 + ratioZom*vel - change1;
		
	}
	
	public virtual IEnumerator low () {
	yield return new WaitForSeconds(5);
	// amount 2 drops to 1.9, but 0.5 is left as it is.
	if(amount > 0.53f)amount -= 0.1f;
	}
}
