/*
 * Shows the level 4 results overlay while the static zaman.isFinished flag is set, and sends the
 * player on from it. Start clears the flag and turns Direksiyon back on. OnGUI then hides
 * Direksiyon, prints zaman's star, time and total values, and draws three buttons that each load a
 * scene. The next and retry buttons also reset zaman's counters.
 */
using UnityEngine;

[System.Serializable]
public class Level4_Unlocker : MonoBehaviour {
	public GUISkin skinNext;
	public GUISkin skinTryAgain;
	public GUISkin skinMenu;
	public GUISkin skin1;
	public AudioClip ButtonClcik;
	public GameObject Direksiyon;

	// Use this for initialization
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
		Direksiyon.active=false;
		// Integer division puts the box about one pixel in from the corner. On a 1920x1080 screen
		// x is 1920/1000 = 1 and the width is 1919, so the box covers nearly the whole screen.
		GUI.Box(new Rect( (Screen.width /1000), (Screen.height /1000), Screen.width - Screen.width /1000, Screen.height / 1.001f), string.Empty);
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "STARS :                          " + zaman.Star +"   x   "+100);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.1f), (Screen.width- Screen.width/6),(Screen.height/3)), "TİME   :                          " +zaman.Puan +"   x   "+15);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/1.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "TOTAL :                          " + zaman.Total);
		GUI.skin=skinNext;
			if(GUI.Button(new Rect( (Screen.width /1.6f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){
				Application.LoadLevel("levelMenu");
				audio.clip = ButtonClcik;
				audio.Play();
				// The statements after LoadLevel still run in this same call, so the level 4
				// progress key and score are saved here.
				PlayerPrefs.SetInt("SavedLevel4", 4);
				PlayerPrefs.SetInt("score4", zaman.Total);
				zaman.isFinished=false;
				zaman.Star=0;
				zaman.BusSayac=0;
				Debug.Log(zaman.GenelToplam);
			}
		GUI.skin=skinTryAgain;
			if(GUI.Button(new Rect( (Screen.width /2.25f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){Application.LoadLevel(Application.loadedLevel);
				audio.clip = ButtonClcik;
				audio.Play();
				zaman.Star=0;
				zaman.BusSayac=0;
				zaman.isFinished=false;
			}
		GUI.skin=skinMenu;
			if(GUI.Button(new Rect( (Screen.width /3.85f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){Application.LoadLevel("menupu3");
				audio.clip = ButtonClcik;
				audio.Play();
			}
		}
	}
}
