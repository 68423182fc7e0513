/*
 * Draws a steering wheel that the mouse can grab and turn; its signed tilt in degrees, read
 * through EgimiAl, is what CarControl steers by. While the wheel is held, each frame's change in
 * pointer angle around the centre is added to the tilt. Once it is released, the tilt returns to
 * zero at a fixed rate.
 */
using UnityEngine;

public class Direksiyon : MonoBehaviour{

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

 public void Start(){
  
  direksiyonTutuluyor = false;
  // The rect uses GUI coordinates, with y pointing down and a 75 px margin from the corner. The
  // centre is converted to screen coordinates, with y pointing up, to match Input.mousePosition.
  direksiyonKonum = new Rect(Screen.width - direksiyonEbat - 75, Screen.height - direksiyonEbat - 75, direksiyonEbat, direksiyonEbat);
  direksiyonMerkez = new Vector2(direksiyonKonum.x + direksiyonKonum.width * 0.5f, Screen.height - direksiyonKonum.y - direksiyonKonum.height * 0.5f);
  direksiyonEgim = 0;
  
 }
 
 public float EgimiAl(){
  return direksiyonEgim;
 }
 
 public void Update(){
 print(direksiyonEgim);
 
  if(direksiyonTutuluyor){
  
   Vector2 pozisyon = Input.mousePosition;
   // The angle from straight up is unsigned, from 0 to 180, so the side of the centre the pointer
   // is on decides the sign. Within 20 px of the centre the tilt is not changed, but it is still
   // clamped to ±maksimumDonusAcisi.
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
   
   if(Input.GetMouseButtonUp(0))
    direksiyonTutuluyor = false;
  }
  else{
   
   if(Input.GetMouseButtonDown(0))
   if(direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))){
    
    direksiyonTutuluyor = true;
    direksiyonEskiEgim = Vector2.Angle(Vector2.up, Input.mousePosition - (Vector3)direksiyonMerkez);
    
   }
   
   if(!Mathf.Approximately(0f, direksiyonEgim)){
   
    // At 200 degrees per second and a 0.02 s frame the tilt moves 4 degrees, and it snaps to 0
    // once one step would overshoot.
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
