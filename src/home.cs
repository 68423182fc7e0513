/*
 * Draws a main menu with fixed pixel rects: the OYNA button, or clicking this object, loads scene
 * 0, and the DIGER button opens a web page.
 */
using UnityEngine;

public class home : MonoBehaviour {

 public GUISkin customSkin;
	// Use this for initialization
	
	public void Start () {
	
	
	
	}
	
	public void OnGUI(){

GUI.skin = customSkin;


if( GUI.Button(new Rect(450,350,160,45),"OYNA")){

Application.LoadLevel(0);


}

if( GUI.Button(new Rect(450,410,160,45),"DIGER")){

Application.OpenURL("http://www.gamestudio.example");


}

	}
	
		public void OnMouseDown(){
		Application.LoadLevel(0);
		}
	
}
