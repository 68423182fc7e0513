/*
 * Swaps this GUI texture between the hover and normal images as the mouse enters and leaves, and
 * opens a web page on click.
 */
using UnityEngine;

public class facebook : MonoBehaviour {



// Use this for initialization

public  Texture2D ExitNormal;
public  Texture2D ExitHover;
public void Start () {

}
	
public void OnMouseEnter(){
guiTexture.texture = ExitHover;
}

public void OnMouseExit(){
guiTexture.texture = ExitNormal;
}
	
public void OnMouseDown(){

	Application.OpenURL("https://www.facebook.com/examplegamestudio");

}

}
