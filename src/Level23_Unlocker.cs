/*
 * Shows a three-button end-of-level bar for level 23 once the static zaman.isFinished flag is
 * true: Start clears the flag, and OnGUI draws nothing until it is set elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class Level23_Unlocker : MonoBehaviour
{
    public GUISkin skin1;

    public AudioClip ButtonClcik;

	public GUISkin customskin1;

	public GUISkin customskin2;

    public virtual void Start()
    {
        // Clearing the static flag keeps the bar hidden when the scene starts.
        zaman.isFinished = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin1;
        if (zaman.isFinished) {
            // Width is Screen.width minus Screen.width/1.14, about 12%: 1140 pixels gives 140;
            // height divides as integers, so 720/11 is 65.
            if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 1.6f, Screen.width - Screen.width / 1.14f, Screen.height / 11), string.Empty)) {
                Application.LoadLevel("levelMenu");
                audio.clip = ButtonClcik;
                audio.Play();
                crash.hp = 6000;
                // Records level 23 as reached and, below, stores zaman.SonToplam as its score.
                PlayerPrefs.SetInt("SavedLevel23", 23);
				
				zaman.isFinished = false;

				PlayerPrefs.SetInt("lvl23score", zaman.SonToplam);
				Debug.Log(zaman.GenelToplam);
            }
			
			GUI.skin = customskin1;
            if (GUI.Button(new Rect(Screen.width / 2.25f, Screen.height / 1.6f, Screen.width - Screen.width / 1.14f, Screen.height / 11), string.Empty)) {
                Application.LoadLevel(Application.loadedLevel);
                audio.clip = ButtonClcik;
                audio.Play();
                crash.hp = 6000;
				zaman.isFinished = false;
            }
			
			GUI.skin = customskin2;
            if (GUI.Button(new Rect(Screen.width / 3.85f, Screen.height / 1.6f, Screen.width - Screen.width / 1.14f, Screen.height / 11), string.Empty)) Application.LoadLevel("menupu3");
        }
    }
}
