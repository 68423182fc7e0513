/*
 * Clicking this GUI texture toggles between frozen time (timeScale 0) and normal time, tracked by
 * pause; hovering swaps between the two textures.
 */
using UnityEngine;

public class pauseandplay : MonoBehaviour {

// Use this for initialization
public Texture2D ExitNormal;
public Texture2D ExitHover;
private bool pause;
public void Start () {

}
	
public void OnMouseEnter(){
guiTexture.texture = ExitHover;
}

public void OnMouseExit(){
guiTexture.texture = ExitNormal;
}
	
public void OnMouseDown(){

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
}

}
