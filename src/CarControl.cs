/*
 * Drives a four-wheel car from the keyboard, on-screen touch pedals and a steering widget. Each
 * frame Update derives engine RPM from the front wheels and the gear ratio, and lets ShiftGears
 * pick a gear. It then gathers throttle from the vertical axis and from touches, and sets front
 * steering, engine pitch, front torque and the brakes. Awake must find the pedal textures by name,
 * and Start must find the steering components, before Update uses them.
 */
using UnityEngine;

[AddComponentMenu("Vehicle/CarControl")]
public class CarControl : MonoBehaviour
{
public WheelCollider Wheel_FL;
public WheelCollider Wheel_FR;
public WheelCollider Wheel_RL;
public WheelCollider Wheel_RR;

public float[] GearRatio;    // Ardisik Vites Orani.
public int CurrentGear = 0;    // Araba Calisirken Aktif Vites. 
public float EngineTorque = 300.0f;
public float MaxEngineRPM = 3000.0f;
public float MinEngineRPM = 1000.0f;
public float SteerAngle = 10;    // Surtme Derecesi
public Transform COM;    // Rigidbody Agirlik Merkezi

public float Speed;    // Hiz
public float maxSpeed = 150;    // maksimum Hiz
private float EngineRPM;

    private float motorInput;

    public int MotorInputTocuh;
   
   public GUITexture GasButton;
   public GUITexture breakeButton;
   
   public GUITexture GasButton1;
   public GUITexture breakeButton1;
   
   public bool toggleBool = true;
   public GUISkin tgskin;
   public GUITexture ilerivites;
   public GUITexture gerivites;
   
   public GameObject lightL1;
   public GameObject lightL2;
   public GameObject lightR1;
   public GameObject lightR2;
   
   private Direksiyon direksiyon;
   private DireksiyonAndroid direksiyonAndroid;

public void Awake(){

 
	// Gas_Pedal and Brake_Pedal are the pressed images shown while a pedal is held; the _N objects
	// are the areas that touches are tested against.
	GasButton = GameObject.Find("Gas_Pedal").guiTexture;
	breakeButton = GameObject.Find("Brake_Pedal").guiTexture;
	
	
GasButton1 = GameObject.Find("Gas_Pedal_N").guiTexture;
	breakeButton1 = GameObject.Find("Brake_Pedal_N").guiTexture;
	
	
	
	
	GasButton.active = false;
	breakeButton.active = false;
	
	lightL1.active = false;
	lightL2.active = false;
	lightR1.active = false;
	lightR2.active = false;
	
	
}


public void Start()
    {
    
    // Each axis of COM's local offset is multiplied by the body's scale, so a local offset of (0,
    // -0.5, 0.2) at scale 2 becomes (0, -1, 0.4).
    rigidbody.centerOfMass = new Vector3( COM.localPosition.x* transform.localScale.x
											,COM.localPosition.y* transform.localScale.y
											,COM.localPosition.z* transform.localScale.z);

// Both components are looked up on the object named "Direksiyon"; the Android one feeds steering,
// and the mouse one does where there is no Android one.
direksiyon = GameObject.Find("Direksiyon").GetComponent("Direksiyon") as Direksiyon;

direksiyonAndroid = GameObject.Find("Direksiyon").GetComponent("DireksiyonAndroid") as DireksiyonAndroid;
    
    }
    
public void Update()
    {
    // Metres per second times 3.6 gives km/h, the unit maxSpeed is compared against.
    Speed = rigidbody.velocity.magnitude * 3.6f;
	
	
	rigidbody.drag = rigidbody.velocity.magnitude / 100;
	
	// Gerekli olan motor optünü hesapla
		EngineRPM = ((Wheel_FL.rpm + Wheel_FR.rpm) / 2) * GearRatio[CurrentGear];
		
		
		
		ShiftGears();		// Aktif dizayna göre optimum motor degistir.
		
		motorInput = Input.GetAxis("Vertical");
     
foreach (Touch touch in Input.touches)
    {
        // Only a touch held still on a pedal counts. A touch ending anywhere releases the pedals,
        // and a later touch in the list overrides an earlier one.
        if(touch.phase == TouchPhase.Stationary && GasButton1.HitTest(touch.position)) { 
       
		 motorInput = 1 ;
		GasButton.active = true; 
         } else if(touch.phase == TouchPhase.Ended && GasButton!=null) { 
        motorInput = 0; 
        GasButton.active = false; 
		}
        
	  if(touch.phase == TouchPhase.Stationary && breakeButton1.HitTest(touch.position)) {
		  motorInput =- 1 ;
		   breakeButton.active = true; 
		   
		lightL1.active = true;
	lightL2.active = true;
	lightR1.active = true;
	lightR2.active = true;
          } else if(touch.phase == TouchPhase.Ended && breakeButton!=null) {
					   motorInput = 0; 
					   breakeButton.active = false; 
	
	lightL1.active = false;
	lightL2.active = false;
	lightR1.active = false;
	lightR2.active = false;
					   
				}
      
    }

   if(direksiyonAndroid){
	// The widget's tilt is scaled by SteerAngle/100 and negated, so a tilt of 500 with SteerAngle
	// 10 gives -50 degrees.
	Wheel_FL.steerAngle = - (direksiyonAndroid.EgimiAl() * SteerAngle) / 100;
		Wheel_FR.steerAngle = - (direksiyonAndroid.EgimiAl() * SteerAngle) / 100;
	}
	else if(direksiyon){
	Wheel_FL.steerAngle = - (direksiyon.EgimiAl() * SteerAngle) / 100;
		Wheel_FR.steerAngle = - (direksiyon.EgimiAl() * SteerAngle) / 100;
	}
	
		
		
		// Pitch starts at 1 at zero RPM and is capped at 2, so 1500 of 3000 RPM gives 1.5.
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
       if ( audio.pitch > 2.0f ){
            audio.pitch = 2.0f;
            }
	
		
		// Above maxSpeed the front motors get no torque. Otherwise torque is EngineTorque divided
		// by the gear ratio, times throttle: 300 / 2 * 1 = 150.
		if(Speed <= maxSpeed){ 
		Wheel_FL.motorTorque = EngineTorque / GearRatio[CurrentGear] * motorInput;
        Wheel_FR.motorTorque = EngineTorque / GearRatio[CurrentGear] * motorInput; 
				} else {
				
				Wheel_FL.motorTorque = 0;
				Wheel_FR.motorTorque = 0;
				}
		
	// Forward throttle sets the rear brakes to 30 and reverse throttle sets them to 0; with zero
	// input they keep their last value.
	if(motorInput > 0){
		Wheel_RL.brakeTorque = 30;
		Wheel_RR.brakeTorque = 30;
		}else if(motorInput < 0){
		Wheel_RL.brakeTorque = 0;
		Wheel_RR.brakeTorque = 0;
		}
	
	
	
	if(Input.GetButtonDown ("Jump")) {
		Wheel_FL.brakeTorque = 100;
        Wheel_FR.brakeTorque = 100;
		}
	if(Input.GetButtonUp ("Jump")){
		Wheel_FL.brakeTorque = 0;
        Wheel_FR.brakeTorque = 0;
		}
		
		
		
    }


public void OnGUI() {
	
	 GUI.skin = tgskin;
        
		bool tglValue = GUI.Toggle(new Rect(Screen.width/28, Screen.height/3.5f, Screen.width-Screen.width/1.13f, Screen.height/3), toggleBool, string.Empty);
		
		
        if (tglValue != toggleBool) {
            if (tglValue == false) {
                Debug.Log("Toggle was enabled");//geri
				gerivites.active = true;
	
	ilerivites.active = false;
            }
            else {
                Debug.Log("Toggle was disabled");//ileri
				gerivites.active = false;
	
	ilerivites.active = true;
            }
            toggleBool = tglValue;
        }
    
	
	}
	

/// <summary>
/// Gear changes only at the RPM limits. An upshift takes the lowest gear whose ratio keeps
/// front-left rpm below MaxEngineRPM: at 800 wheel rpm with ratios {5, 3, 2}, gear 0 gives 4000 and
/// fails, and gear 1 gives 2400 and is taken. A downshift takes the highest gear that keeps rpm
/// above MinEngineRPM, and with no match the gear stays.
/// </summary>
public void ShiftGears() {
    int AppropriateGear;
        if ( EngineRPM >= MaxEngineRPM ){
            AppropriateGear = CurrentGear;
           for ( var i = 0; i < GearRatio.Length; ++i ){
              if ( Wheel_FL.rpm * GearRatio[i] < MaxEngineRPM ){
                  AppropriateGear = i;
                  break;
             }
         }
       CurrentGear = AppropriateGear;
       }

        if ( EngineRPM <= MinEngineRPM ){
             AppropriateGear = CurrentGear;
            for ( var j = GearRatio.Length-1; j >= 0; j--)
         {
                if ( Wheel_FL.rpm * GearRatio[j] > MinEngineRPM ){
                   AppropriateGear = j;
                 break;
                 }
              }
         CurrentGear = AppropriateGear;
            }
    
  }

}
