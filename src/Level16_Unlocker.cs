/*
 * Draws the level 16 result buttons once the shared static flag zaman.isFinished is true, and
 * Start clears that flag on each load. Continue saves progress and zaman.SonToplam to PlayerPrefs
 * and opens levelMenu. Retry reloads this scene, and the third button opens menupu3.
 */
using UnityEngine;

public class Level16_Unlocker : MonoBehaviour {
 public GUISkin skin1;
 public AudioClip ButtonClcik;
 public GUISkin customskin1;
 public GUISkin customskin2;
 
 void Start () {
     zaman.isFinished= false;
     
 }
 
 void Update () {
 
 
 
 }
 
   void OnGUI () {
   GUI.skin = skin1;
if (zaman.isFinished) {

 // Width is Screen.width - Screen.width/1.14f, about 12%: at 1140 wide that is 1140 - 1000 = 140.
 // The statements after LoadLevel still run in this call.
 if (GUI.Button (new Rect (Screen.width/1.6f, Screen.height/1.6f, Screen.width - Screen.width/1.14f, Screen.height/11), "" )){
       Application.LoadLevel ("levelMenu");
       audio.clip = ButtonClcik;
		    audio.Play();
		   		crash.hp = 6000;
		   		
		   		PlayerPrefs.SetInt("SavedLevel16",16);
		   		zaman.isFinished =false;
		   		PlayerPrefs.SetInt("lvl16score",zaman.SonToplam);
		   		Debug.Log(zaman.GenelToplam);
		   		
		   }
		   		 GUI.skin = customskin1;
		   		if(GUI.Button(new Rect(Screen.width/2.25f , Screen.height/1.6f, Screen.width-Screen.width/1.14f,  Screen.height/11 ),""	)){
            Application.LoadLevel(Application.loadedLevel);
            audio.clip = ButtonClcik;
		    audio.Play();
		   		crash.hp = 6000;
		   		zaman.isFinished = false;
		   		
		   		
		   		
		   }
		   
		   GUI.skin = customskin2;
		   		if(GUI.Button(new Rect(Screen.width/3.85f , Screen.height/1.6f, Screen.width-Screen.width/1.14f,  Screen.height/11 ),""	)){
            Application.LoadLevel ("menupu3");
		   
		   
		   }
		 
		   }
		 

}



 }
