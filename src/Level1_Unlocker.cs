/*
 * Shows the level 1 result screen once the static flag zaman.isFinished turns true. It hides the
 * Direksiyon object, covers the screen with a box, lists stars, time and total, and offers next,
 * retry and menu buttons. Next stores SavedLevel1 and score1. Next and retry both clear
 * zaman.Star, zaman.BusSayac and the flag.
 */
using UnityEngine;

public class Level1_Unlocker : MonoBehaviour {
 public GUISkin skin1;
 public GUISkin skinNext;
 public GUISkin skinTryAgain;
 public GUISkin skinMenu;
 public AudioClip ButtonClcik;
 public GameObject Direksiyon;
 void Start () {
    Direksiyon.active = true;
     zaman.isFinished= false;
     
 }
 
 void Update () {
 
 
 
 }
 
   void OnGUI () {
   GUI.skin = skin1;
if (zaman.isFinished) {
Direksiyon.active = false;
// Screen.width/1000 is integer division, so on screens under 1000 pixels wide the box starts at x
// 0 and spans nearly the whole screen.
GUI.Box (new Rect (Screen.width/1000, Screen.height/1000, Screen.width - Screen.width/1000, Screen.height/1.001f), "");
 // Only the factors 100 and 15 are printed beside the values. zaman.Total is shown as stored and
 // is not computed here.
 GUI.Label (new Rect (Screen.width/3.5f, Screen.height/2.6f, Screen.width - Screen.width/6, Screen.height/3), "STARS :                          " + (zaman.Star) + "   x   " +  100);
 GUI.Label (new Rect (Screen.width/3.5f , Screen.height/2.1f, Screen.width - Screen.width/6, Screen.height/3	), "TİME   :                          " +  (zaman.Puan) + "   x   " +  15);
 GUI.Label (new Rect (Screen.width/3.5f , Screen.height/1.6f, Screen.width - Screen.width/6, Screen.height/3), "TOTAL :                          " +  (zaman.Total));
 
     GUI.skin = skinNext;
// Width is Screen.width - Screen.width/1.18f: at 1180 wide that is 1180 - 1000 = 180. The
// statements after LoadLevel still run in this call.
if (GUI.Button (new Rect (Screen.width/1.6f, Screen.height/1.3f, Screen.width - Screen.width/1.18f, Screen.height/11), "" )){
       Application.LoadLevel ("levelMenu");
        audio.clip = ButtonClcik;
		   		    audio.Play();
		PlayerPrefs.SetInt("SavedLevel1",1);
		   		PlayerPrefs.SetInt("score1",zaman.Total);
zaman.isFinished =false;
		   		zaman.Star = 0;
		   		zaman.BusSayac = 0;
		   		Debug.Log(zaman.GenelToplam);
		   }
		   		 GUI.skin = skinTryAgain;
		   		if(GUI.Button(new Rect(Screen.width/2.25f , Screen.height/1.3f, Screen.width-Screen.width/1.18f,  Screen.height/11 ),""	)){
            Application.LoadLevel(Application.loadedLevel);
            audio.clip = ButtonClcik;
		    audio.Play();
		   		zaman.Star = 0;
		   		zaman.BusSayac = 0;
		   		zaman.isFinished =false;
		   		
		   		
		   }
		   
		   GUI.skin = skinMenu;
		   		if(GUI.Button(new Rect(Screen.width/3.85f , Screen.height/1.3f, Screen.width-Screen.width/1.18f,  Screen.height/11 ),""	)){
            Application.LoadLevel ("menupu3");
            audio.clip = ButtonClcik;
		    audio.Play();
		   
		   }
		 
		   }
		 

}
}
