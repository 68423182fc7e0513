/*
 * Draws a vertical scrollbar with a custom thumb style and stores its value, from 0 to 10, in
 * hSbarValue.
 */
using UnityEngine;

public class siler : MonoBehaviour {
	   public  float hSbarValue;
        public  GUIStyle style;

	
	public void OnGUI () {
	
	
GUI.skin.verticalScrollbarThumb = style;
        hSbarValue = GUILayout.VerticalScrollbar(hSbarValue, 50.0f, 0, 10);
        

	
	
	
	}
	
}
