/*
 * Draws three top-right buttons, each about 9% of the screen wide. Restart reloads the scene and
 * resets the zaman counters, pause toggles frozen time, and menu loads levelMenu.
 */
using UnityEngine;

public class yenile : MonoBehaviour {
	
			public GUISkin yenileskin;
	public GUISkin pauseskin;
	public GUISkin menuiconskin;
	
	private bool pause;	
	
	// Use this for initialization
	
	public void Start () {
	
	
	}
	
	public void Update (){
	
	
		
	}
	
	
	public void OnGUI(){

	GUI.skin = yenileskin;
	
	
	// On a 1000 px wide screen the buttons start at x 909, 833 and 757, each about 91 px wide.
	if(GUI.Button(new Rect(Screen.width/1.1f,Screen.height/80,Screen.width-Screen.width/1.1f ,Screen.height/9),string.Empty)) {
	
	Application.LoadLevel(Application.loadedLevel) ;
	
	// These are static fields; reloading the scene does not clear
	// them.
	zaman.Star = 0;
	
	zaman.BusSayac = 0;
	
	zaman.isFinished = false;

	
	
	}
	
	GUI.skin = pauseskin;
	
	if(GUI.Button(new Rect(Screen.width/1.2f,Screen.height/80,Screen.width-Screen.width/1.1f ,Screen.height/9),string.Empty))
	
	if (pause == false)
        {
            Time.timeScale = 0;
            pause = true;
        }
        else
        {
            pause = false;
            Time.timeScale = 1;
        }
	
	
		
	GUI.skin = menuiconskin;
	
	if(GUI.Button(new Rect(Screen.width/1.32f,Screen.height/80 ,Screen.width-Screen.width/1.1f ,Screen.height/9),string.Empty)) {
	
	Application.LoadLevel("levelMenu") ;
	
	}
	
	}
	
	}
