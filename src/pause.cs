/*
 * Draws a button that freezes time; paused is never reset here, so later presses only set the
 * skin's pressed background.
 */
using UnityEngine;

public class pause : MonoBehaviour {
private bool paused;
public Texture2D aTexture;
  public GUISkin customSkin2;	   
   
	// Use this for initialization

	public void Start () {
	}
	
	public void OnGUI(){
	
	
GUI.skin = customSkin2;

if(GUI.Button(new Rect(102,550,55,55),string.Empty)){


GUI.skin.button.onNormal.background = aTexture;
 
 if (paused == false)
    {
        Time.timeScale = 0;
        paused = true;
	}
	
	}
	
	}

}
