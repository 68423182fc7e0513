/*
 * Lowers car health on collisions with objects tagged crash and swaps the health icons to match.
 * On death it freezes time behind a full-screen box with a restart button.
 */
using UnityEngine;

/// <summary>
/// Health is static, so it survives level reloads; Start sets it back to 6000 with the full icons.
/// </summary>
public class crash : MonoBehaviour {

static  public int hp=6000;

public GUISkin skin4;
public GUISkin SkinCrash;
   
public  Texture2D  Cerceve;



bool dead = false;
/// <summary>
/// Added to hp on each crash, so from 6000 the values run 4500, 3000, 1500, 0, which are the exact
/// values that Update and OnCollisionEnter check.
/// </summary>
public int carpma = -1500;

public AudioClip Crash;
public AudioClip ButtonClcik;

public GameObject hp4;
public GameObject hp3;
public GameObject hp2;
public GameObject hp1;
public GameObject hp0;

// Use this for initialization
public void Start () {


hp=6000;
hp4.active=true;
	hp3.active = false;
	hp2.active = false;	
	hp1.active = false;
	hp0.active = false;		
	
	}
	
public void OnCollisionEnter(Collision hit){
	
	 Debug.Log(hit.gameObject.tag);
	if(hit.gameObject.tag=="crash"){
	hp += carpma;
	
		if (hp == 0)
        {
           dead = true;
           audio.clip = Crash;
            audio.Play();
        }
		}
	
	
	}	
	
	
public void OnGUI(){

GUI.skin=SkinCrash;

if(dead){
GUI.Box(new Rect(Screen.width/550,Screen.height/550,Screen.width-Screen.width/550,Screen.height/1.001f),string.Empty);

// Time stays frozen while the box is shown; the restart button requests the reload, then resets hp
// and timeScale.
if(dead) Time.timeScale = 0;

GUI.skin=skin4;
	
	if( GUI.Button(new Rect(Screen.width/2.3f,Screen.height/2,Screen.width-Screen.width/1.2f ,Screen.height/11),string.Empty)){
	
		Application.LoadLevel(Application.loadedLevel);
	
	
	
	audio.clip = ButtonClcik;
            audio.Play();
	
	dead = false;
	
	hp=6000;
	
	Time.timeScale=1;
	
	}

	}
}
	
public void Update(){

	// Each threshold shows one icon and hides the higher ones, so the icons change only when hp
	// lands on those exact values.
	if(hp == 4500){
	hp3.active = true;
	hp4.active = false;	
	}
	
	
	if(hp == 3000){
	hp2.active = true;
	hp3.active = false;	
		hp4.active = false;
	}	
	

	
	
	
	if(hp == 1500){
	hp1.active = true;
	hp2.active = false;
		hp3.active = false;
			hp4.active = false;
	}
	
	
	if(hp == 0){
	hp0.active = true;
	hp1.active = false;
		hp2.active = false;
		hp3.active = false;
			hp4.active = false;
	}
	
		
}

}
