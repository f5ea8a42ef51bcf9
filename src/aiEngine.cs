/*
 * Drives a car by putting motor torque from a per-gear table onto the rear wheels once a light is
 * switched on. It shifts up when speed reaches a per-gear limit and plays an engine sound whose
 * pitch follows i. Each Update sets torque, calls Gear, starts the sound coroutine if none is
 * running, and then calls topSpeed to recompute the limit for the current gear, so a shift changes
 * the limit in the same frame.
 */
using System.Collections;

[System.Serializable]
public class AiEngine : UnityEngine.MonoBehaviour
{
    public float multi;
    public float topEachTorque;
    public float[] gear;
    public int curGear;
    public float curTotalGear;
    public UnityEngine.Light green;
    public UnityEngine.Transform blow;
    public UnityEngine.AudioClip blowSound;
    public float i;
    public float torque;
    public UnityEngine.WheelHit hit;
    public UnityEngine.WheelCollider fl;
    public float sent;
    public bool gas;
    public bool sounding;
    public UnityEngine.WheelCollider rl;
    public UnityEngine.WheelCollider rr;
    public float speed;
    public UnityEngine.AudioClip sound;
    public UnityEngine.AudioClip sound1;
    public UnityEngine.AudioClip sound2;
    public UnityEngine.Transform enginePart;
    public AiEngine() {
        this.multi = 4480f;
        this.i = 1f;
    }
    public virtual void Start () 
	{
        var centerOfMass = this.gameObject.rigidbody.centerOfMass;
        centerOfMass.y = -0.1f;
        this.gameObject.rigidbody.centerOfMass = centerOfMass;
        this.curTotalGear = this.gear.Length;
    }
	
	public virtual void Update () 
	{
        bool on = true;
        // sent is read before GetGroundHit refreshes hit, so it holds the height of the front-left
        // wheel's contact point from the previous frame.
        this.sent = this.hit.point.y;
        this.fl.GetGroundHit(out this.hit);
        this.torque = this.rl.motorTorque;
        // Once the green light is on, gas becomes true; nothing here sets it back to false.
        if (this.green.light.enabled == on) {
            this.gas = true;
        }
        this.speed = this.gameObject.rigidbody.velocity.magnitude;
        if (this.gas == on) {
            // Above the gear's speed limit, or while the previous contact point is higher than
            // 0.01, the rear wheels coast with neither torque nor brake.
            if (this.speed > this.topEachTorque) {
                this.rl.motorTorque = 0f;
                this.rr.motorTorque = 0f;
                this.rl.brakeTorque = 0f;
                this.rr.brakeTorque = 0f;
            } else if (this.sent > 0.01f) {
                this.rl.motorTorque = 0f;
                this.rr.motorTorque = 0f;
                this.rl.brakeTorque = 0f;
                this.rr.brakeTorque = 0f;
            } else {
                this.rl.motorTorque = this.gear[this.curGear];
                this.rr.motorTorque = this.gear[this.curGear];
                this.rl.brakeTorque = 0f;
                this.rr.brakeTorque = 0f;
                // Under power, i rises by 0.01 per frame until it reaches 2; engineSound turns it
                // into pitch.
                if (!(this.i >= 2)) {
                    this.i += 0.01f;
                }
            }
        } else {
            // Before the light comes on, gear[0] torque is applied against a brake of 50 on each
            // rear wheel.
            this.rl.motorTorque = this.gear[0];
            this.rr.motorTorque = this.gear[0];
            this.rl.brakeTorque = 50f;
            this.rr.brakeTorque = 50f;
        }
        this.Gear();
        // A new sound coroutine starts only once the one before has played its clips.
        if (!this.sounding) {
            this.StartCoroutine_Auto(this.engineSound());
        }
        this.topSpeed();
    }
    public virtual void Gear () 
	{
        // Shifts up when speed is not below the limit and curGear is below the last index, so with
        // a 4-entry table curGear stops at 3. On the first Update topEachTorque is still 0, so
        // with more than one gear, gear 0 is left at once.
        if (!(this.speed < this.topEachTorque) && !(this.curGear >= this.curTotalGear - 1f)) {
            this.curGear++;
            this.blow.audio.PlayOneShot(this.blowSound, 10f);
            // Dropping i by 0.6 lowers the engine pitch right after a shift.
            this.i -= 0.6f;
        }
    }
    public virtual System.Collections.IEnumerator engineSound () 
	{
        this.sounding = true;
        // Pitch is 1 + i while i is at most 2, and 2 otherwise; with i at its starting value of 1
        // the pitch is 2.
        if (!(this.i > 2)) {
            this.enginePart.audio.pitch = 1f + this.i;
        } else {
            this.enginePart.audio.pitch = 2f;
        }
        this.enginePart.audio.PlayOneShot(this.sound, this.sound.length);
        yield return new UnityEngine.WaitForSeconds(this.sound.length);
        this.enginePart.audio.PlayOneShot(this.sound1, this.sound1.length);
        yield return new UnityEngine.WaitForSeconds(this.sound1.length);
        this.enginePart.audio.PlayOneShot(this.sound2, this.sound2.length);
        // sounding clears as soon as sound2 starts, so the next Update may begin a new sequence
        // while sound2 is still playing.
        this.sounding = false;
    }
    public virtual void topSpeed () 
	{
        // The limit is multi divided by the gear's torque entry, so larger entries give lower
        // limits: with multi 4480 and gear[1] = 1120, the car leaves gear 1 at speed 4.
        if (this.curGear == 0) {
            this.topEachTorque = 0f;
        } else {
            this.topEachTorque = this.multi / this.gear[this.curGear];
        }
    }
	public virtual void  Main () 
	{
	}
}
