/*
 * Once zaman.isFinished is set, this shows only three buttons and no score labels; Start clears
 * that flag. Next and retry both reset crash.hp to 6000 and clear isFinished. Next also stores
 * "SavedLevel9" = 9 and zaman.SonToplam as "lvl9score".
 */
using UnityEngine;

[System.Serializable]
public class Level9_Unlocker : MonoBehaviour {
		public GUISkin skin1;
		public AudioClip ButtonClcik;
		public GUISkin customskin1;
		public GUISkin customskin2;
	// Use this for initialization
	void Start () {
		zaman.isFinished=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		GUI.skin=skin1;
		if(zaman.isFinished){
		// The buttons sit at Screen.height/1.6f and are Screen.width - Screen.width/1.14f wide,
		// which is about 236 pixels on a 1920-wide screen.
		if(GUI.Button(new Rect( (Screen.width /1.6f), (Screen.height /1.6f), Screen.width - Screen.width /1.14f, (Screen.height /11)), string.Empty)){
				Application.LoadLevel("levelMenu");
				audio.clip = ButtonClcik;
				audio.Play();
				crash.hp=6000;
				PlayerPrefs.SetInt("SavedLevel9", 9);
				zaman.isFinished=false;
				PlayerPrefs.SetInt("lvl9score", zaman.SonToplam);
				Debug.Log(zaman.GenelToplam);
			}
			GUI.skin=customskin1;
			if(GUI.Button(new Rect( (Screen.width /2.25f), (Screen.height /1.6f), Screen.width - Screen.width /1.14f, (Screen.height /11)), string.Empty)){Application.LoadLevel(Application.loadedLevel);
				audio.clip = ButtonClcik;
				audio.Play();
				crash.hp=6000;
				zaman.isFinished=false;
			}
			GUI.skin=customskin2;
			// The menu button plays no click and resets no value.
			if(GUI.Button(new Rect( (Screen.width /3.85f), (Screen.height /1.6f), Screen.width - Screen.width /1.14f, (Screen.height /11)), string.Empty))Application.LoadLevel("menupu3");
		}
	}
}
