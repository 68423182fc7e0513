/*
 * Shows a spinning loading icon centred on screen while loading is true. The angle advances
 * rotSpeed degrees per second, and the GUI is rotated about the screen centre before the icon is
 * drawn.
 */
using UnityEngine;

public class c : MonoBehaviour {
	
	public bool loading = false;
	public Texture loadingTexture;
	public float size = 70.0f;
	
	private float rotAngle = 0.0f;
	
	public float rotSpeed = 300.0f;

	
	public void Update () {
	
	if (loading)
			rotAngle += rotSpeed * Time.deltaTime;
	
	}
	
	public void OnGUI(){
	
	if (loading) {
			
			Vector2 pivot = new Vector2(Screen.width/2, Screen.height/2);
			GUIUtility.RotateAroundPivot(rotAngle%360, pivot);
			
           GUI.DrawTexture(new Rect((Screen.width-size) / 2, (Screen.height-size) / 2, size, size), loadingTexture);
		}
	
	
	}
	
}
