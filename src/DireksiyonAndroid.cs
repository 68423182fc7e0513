/*
 * Works like the mouse-driven Direksiyon wheel but with touch, placed 35 px from the bottom-right
 * corner. A touch that begins inside the wheel grabs it and its finger id is remembered; that
 * finger's movement around the centre turns the tilt returned by EgimiAl. After the finger lifts,
 * the tilt eases back to zero.
 */
using UnityEngine;

public class DireksiyonAndroid : MonoBehaviour{

public static Transform CarControl;
 public float maksimumDonusAcisi = 500f;
 public float direksiyonEbat = 256f;
    public Vector2 deltaPivot = Vector2.zero;
 public float direksiyonDuzelmeHizi = 200f;
 public Texture2D direksiyonTexture;

 private float direksiyonEgim = 0f;
 private bool direksiyonTutuluyor = false;
 private Rect direksiyonKonum;
 private Vector2 direksiyonMerkez;
 private float direksiyonEskiEgim;
 
/// <summary>
/// Stays -1 until a finger grabs the wheel, and is matched against touch.fingerId each frame.
/// </summary>
private int parmakId=-1;

 public void Start(){
 
 CarControl = GameObject.Find("Car").transform;
 
 
  direksiyonTutuluyor = false;
  direksiyonKonum = new Rect(Screen.width - direksiyonEbat - 35, Screen.height - direksiyonEbat - 35, direksiyonEbat, direksiyonEbat);
  direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
  direksiyonEgim = 0;
  
 }
 
 public float EgimiAl(){
  return direksiyonEgim;
 }
 
 public void Update(){
 
 
  if(direksiyonTutuluyor){
  
  // If the tracked finger is absent from this frame's touches, the position stays at the zero
  // vector.
  Vector2 pozisyon = Vector2.zero;
		foreach (Touch touch in Input.touches){
			if(touch.fingerId== parmakId){
					pozisyon = touch.position;
					// A finger that is ending still turns the wheel this frame before the grip is
					// dropped.
					if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
						direksiyonTutuluyor = false;
				}
		}   
   // The sign comes from which side of the centre the finger is on. A 20 px dead zone skips the
   // change but still applies the clamp.
   float direksiyonAci = Vector2.Angle(Vector2.up, pozisyon - direksiyonMerkez);
   if(Vector2.Distance(pozisyon, direksiyonMerkez) > 20f)
   if(pozisyon.x > direksiyonMerkez.x)
    direksiyonEgim -= direksiyonAci - direksiyonEskiEgim;
   else
    direksiyonEgim += direksiyonAci - direksiyonEskiEgim;
   if(direksiyonEgim > maksimumDonusAcisi)
    direksiyonEgim = maksimumDonusAcisi;
   else if(direksiyonEgim < -maksimumDonusAcisi)
    direksiyonEgim = -maksimumDonusAcisi;
   
   direksiyonEskiEgim = direksiyonAci;
   
  }
  else{
   
foreach (Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began)
				if(direksiyonKonum.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))){			
					
    direksiyonTutuluyor = true;
    direksiyonEskiEgim = Vector2.Angle(Vector2.up, touch.position - direksiyonMerkez);
    // If several touches begin inside the wheel in one frame, the last one in the list is kept.
    parmakId = touch.fingerId;
    
   }
		}   
   if(!Mathf.Approximately(0f, direksiyonEgim)){
   
    float direksiyonDonusHizi = direksiyonDuzelmeHizi * Time.deltaTime;
    if(Mathf.Abs(direksiyonDonusHizi) > Mathf.Abs(direksiyonEgim))
     direksiyonEgim = 0;
    else if(direksiyonEgim > 0)
     direksiyonEgim -= direksiyonDonusHizi;
    else
     direksiyonEgim += direksiyonDonusHizi;
    
   }
  }
  
 }
 
 public void OnGUI(){
 
  Matrix4x4 eskiMatris = GUI.matrix;
  GUIUtility.RotateAroundPivot(-direksiyonEgim, direksiyonKonum.center + deltaPivot);
  GUI.DrawTexture(direksiyonKonum, direksiyonTexture);
  GUI.matrix = eskiMatris;
 }

}
