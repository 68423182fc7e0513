/*
 * Shows a forward or reverse gear indicator driven by an on-screen toggle: true shows ilerivites
 * and false shows gerivites, starting on forward.
 */
using UnityEngine;

public class vites : MonoBehaviour {
	
	   public bool toggleBool = true;
   public GUISkin tgskin;
   public GUITexture ilerivites;
   public GUITexture gerivites;
	
	public void Start () {
	
	gerivites.active = false;
	
	ilerivites.active = true;
	}
	
	
	public void OnGUI(){
	
	GUI.skin = tgskin;
        bool tglValue = GUI.Toggle(new Rect(Screen.width/28, Screen.height/3.5f, Screen.width-Screen.width/1.13f, Screen.height/3), toggleBool, string.Empty);
        // Comparing against toggleBool makes the indicators switch only on the frame the toggle
        // flips, not on every GUI call.
        if (tglValue != toggleBool) {
            if (tglValue == false) {
                Debug.Log("Toggle was enabled");//geri
				gerivites.active = true;
	
	ilerivites.active = false;
            }
            else {
                Debug.Log("Toggle was disabled");//ileri
				gerivites.active = false;
	
	ilerivites.active = true;
            }
            toggleBool = tglValue;
        }
    
			
    
	
	
	}
	
	
}
