/*
 * Handles the end of level 8. Once the static zaman.isFinished flag is set, OnGUI hides
 * Direksiyon, lists the star, time and total values, and offers three buttons. The next button
 * leads to the "Final" scene, retry reloads level 8, and menu opens "menupu3". Start puts the flag
 * back to false and turns Direksiyon back on.
 */
using UnityEngine;

[System.Serializable]
public class Level8_Unlocker : MonoBehaviour {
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
		GUI.Box(new Rect( (Screen.width /1000), (Screen.height /1000), Screen.width - Screen.width /1000, Screen.height / 1.001f), string.Empty);
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "STARS :                          " + zaman.Star +"   x   "+100);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.1f), (Screen.width- Screen.width/6),(Screen.height/3)), "TİME   :                          " +zaman.Puan +"   x   "+15);
			
			// The total is shown as stored in zaman; this class never computes or changes it.
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/1.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "TOTAL :                          " + zaman.Total);
		GUI.skin=skinNext;
			if(GUI.Button(new Rect( (Screen.width /1.6f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){
				Application.LoadLevel("Final");
				audio.clip = ButtonClcik;
				audio.Play();
				// Saves progress as "SavedLevel8" = 8 and the score as "score8". The zaman resets
				// that follow clear the flag, the stars and BusSayac.
				PlayerPrefs.SetInt("SavedLevel8", 8);
				PlayerPrefs.SetInt("score8", zaman.Total);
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
