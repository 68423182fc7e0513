/*
 * Start puts Direksiyon back into play. After that, each OnGUI pass checks the static
 * zaman.isFinished flag; once it is set, OnGUI hides Direksiyon and draws the results with next,
 * retry and menu buttons. The next button records level 5 as reached and stores its total under
 * "score5" in PlayerPrefs. Both next and retry clear Star, BusSayac and isFinished.
 */
using UnityEngine;

/// <summary>
/// Results overlay for level 5, driven by the static fields on zaman.
/// </summary>
[System.Serializable]
public class Level5_Unlocker : MonoBehaviour {
	public GUISkin skinNext;
	public GUISkin skinTryAgain;
	public GUISkin skinMenu;
	public GUISkin skin1;
	public AudioClip ButtonClcik;
	public GameObject Direksiyon;

	// Use this for initialization
	void Start () {
		Direksiyon.active=true;
		// zaman.isFinished survives scene loads. Resetting it on Start keeps a freshly loaded
		// scene from showing results immediately.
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
			// The "x 100" and "x 15" are printed text only. The total shown below is read from
			// zaman.Total and is not computed from these two values here.
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "STARS :                          " + zaman.Star +"   x   "+100);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/2.1f), (Screen.width- Screen.width/6),(Screen.height/3)), "TİME   :                          " +zaman.Puan +"   x   "+15);
			
			GUI.Label(new Rect((Screen.width/3.5f),(Screen.height/1.6f), (Screen.width- Screen.width/6),(Screen.height/3)), "TOTAL :                          " + zaman.Total);
		GUI.skin=skinNext;
			// The button width is Screen.width - Screen.width/1.18f, about 15% of the screen,
			// which is 1920 - 1627 = 293 pixels on a 1920-wide screen. The x divisors 1.6f, 2.25f
			// and 3.85f place next at 1200, retry at 853 and menu at 499, so the buttons run right
			// to left.
			if(GUI.Button(new Rect( (Screen.width /1.6f), (Screen.height /1.3f), Screen.width - Screen.width /1.18f, (Screen.height /11)), string.Empty)){
				Application.LoadLevel("levelMenu");
				audio.clip = ButtonClcik;
				audio.Play();
				PlayerPrefs.SetInt("SavedLevel5", 5);
				PlayerPrefs.SetInt("score5", zaman.Total);
				zaman.isFinished=false;
				zaman.Star=0;
				zaman.BusSayac=0;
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
