/*
 * Controls the level 7 results screen through the static zaman fields. Start resets isFinished and
 * enables Direksiyon, and OnGUI draws nothing until isFinished becomes true. It then hides
 * Direksiyon, shows the stars, time and total, and offers next, retry and menu buttons.
 */
using UnityEngine;

[System.Serializable]
public class Level7_Unlocker : MonoBehaviour {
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
		// Everything below is skipped while isFinished is false, so during play this component
		// draws nothing, though skin1 is still assigned on every pass.
		if(zaman.isFinished){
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
				// zaman.Total is saved before Star and BusSayac are zeroed below. Puan and Total
				// themselves are not reset by this button.
				PlayerPrefs.SetInt("SavedLevel7", 7);
				PlayerPrefs.SetInt("score7", zaman.Total);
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
