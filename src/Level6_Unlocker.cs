/*
 * Draws the level 6 results once zaman.isFinished is set, after Start has cleared that flag and
 * switched Direksiyon on. The next button saves "SavedLevel6" = 6 and "score6" = zaman.Total and
 * clears the counters before going to levelMenu. Retry reloads this scene through
 * Application.loadedLevel, and menu loads "menupu3".
 */
using UnityEngine;

/// <summary>
/// Results overlay for level 6. It shares the static zaman state with level 5, so both scenes
/// read and reset the same values.
/// </summary>
[System.Serializable]
public class Level6_Unlocker : MonoBehaviour {
		public GUISkin skinNext;
		public GUISkin skinTryAgain;
		public GUISkin skinMenu;
		public GUISkin skin1;
		public AudioClip ButtonClcik;
	public GameObject Direksiyon;

	void Start () {
		Direksiyon.active=true;
		zaman.isFinished=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

		void OnGUI(){
			GUI.skin=skin1;
		if(zaman.isFinished){
			// This runs on every GUI pass while the flag is set, so Direksiyon stays inactive for
			// as long as the overlay is shown.
			Direksiyon.active=false;
			GUI.Box(new Rect( (Screen.width /1000), (Screen.height /1000), Screen.width - Screen.width /1000, Screen.height / 1.001f), string.Empty);
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "STARS :                          " + zaman.Star +"   x   "+100);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.1f), (Screen.width- Screen.width/6),(Screen.height/3)), "TİME   :                          " +zaman.Puan +"   x   "+15);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/1.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "TOTAL :                          " + zaman.Total);
			GUI.skin=skinNext;
			if(GUI.Button(new Rect( (Screen.width /1.6f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){
				Application.LoadLevel("levelMenu");
				audio.clip = ButtonClcik;
				audio.Play();
				PlayerPrefs.SetInt("SavedLevel6", 6);
				PlayerPrefs.SetInt("score6", zaman.Total);
				zaman.isFinished=false;
				zaman.Star=0;
				zaman.BusSayac=0;
			}
			GUI.skin=skinTryAgain;
			// Application.loadedLevel is the index of the current scene, so this reloads level 6
			// itself rather than a scene named by a string.
			if(GUI.Button(new Rect( (Screen.width /2.25f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){Application.LoadLevel(Application.loadedLevel);
				audio.clip = ButtonClcik;
				audio.Play();
				// Star and BusSayac are static, so they are cleared before the
				// replay.
				zaman.Star=0;
				zaman.BusSayac=0;
				zaman.isFinished=false;
			}
			GUI.skin=skinMenu;
			// Unlike next and retry, the menu button changes no zaman value, so Star, BusSayac and
			// isFinished keep their current values when the player leaves.
			if(GUI.Button(new Rect( (Screen.width /3.85f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){Application.LoadLevel("menupu3");
				audio.clip = ButtonClcik;
				audio.Play();
			}
		}
	}
}
