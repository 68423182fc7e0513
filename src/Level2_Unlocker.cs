/*
 * Shows the results panel for level 2 once the static zaman.isFinished flag is true. The panel
 * hides the Direksiyon object, covers the screen with a box, prints the star, time and total
 * values from zaman, and offers next, retry and menu buttons. Start re-enables Direksiyon and
 * clears the flag, so the panel stays hidden when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2_Unlocker : MonoBehaviour
{
    public GUISkin skinNext;

    public GUISkin skinTryAgain;

    public GUISkin skinMenu;

    public GUISkin skin1;

    public AudioClip ButtonClcik;

    public GameObject Direksiyon;

    public virtual void Start()
    {
        Direksiyon.active = true;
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
            Direksiyon.active = false;
            // Screen.width/1000 is integer division, so the box starts at x 0 below 1000 pixels
            // and at 1 for 1280; it spans nearly the whole screen.
            GUI.Box(new Rect(Screen.width / 1000, Screen.height / 1000, Screen.width - Screen.width / 1000, Screen.height / 1.001f), string.Empty);
            // The x 100 and x 15 are display text only; nothing is multiplied here, and the total
            // shown is zaman.Total as stored.
            GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.6f, Screen.width - Screen.width / 6, Screen.height / 3), "STARS :                          " + zaman.Star + "   x   " + 100);
            GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.1f, Screen.width - Screen.width / 6, Screen.height / 3), "TİME   :                          " + zaman.Puan + "   x   " + 15);
            GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 1.6f, Screen.width - Screen.width / 6, Screen.height / 3), "TOTAL :                          " + zaman.Total);
            GUI.skin = skinNext;
            // Button width is Screen.width minus Screen.width/1.18: 1180 pixels gives 180. Each
            // button has an empty label, so its look comes from the skin set just before it.
            if (GUI.Button(new Rect(Screen.width / 1.6f, Screen.height / 1.3f, Screen.width - Screen.width / 1.18f, Screen.height / 11), string.Empty)) {
                Application.LoadLevel("levelMenu");
                audio.clip = ButtonClcik;
                audio.Play();
                PlayerPrefs.SetInt("SavedLevel2", 2);
                // Saves level 2 as reached and its score, then zeroes the star and BusSayac
                // counters for the next run.
                PlayerPrefs.SetInt("score2", zaman.Total);
                zaman.isFinished = false;
                zaman.Star = 0;
                zaman.BusSayac = 0;

                Debug.Log(zaman.GenelToplam);
            }
            GUI.skin = skinTryAgain;
            if (GUI.Button(new Rect(Screen.width / 2.25f, Screen.height / 1.3f, Screen.width - Screen.width / 1.18f, Screen.height / 11), string.Empty)) {
                Application.LoadLevel(Application.loadedLevel);
                audio.clip = ButtonClcik;
                audio.Play();
                // Retry also zeroes the counters, because zaman's fields are static and outlive
                // the reload.
                zaman.Star = 0;
                zaman.BusSayac = 0;
				zaman.isFinished = false;
            }
            GUI.skin = skinMenu;
            // This button changes none of zaman's values.
            if (GUI.Button(new Rect(Screen.width / 3.85f, Screen.height / 1.3f, Screen.width - Screen.width / 1.18f, Screen.height / 11), string.Empty)) {
                Application.LoadLevel("menupu3");
                audio.clip = ButtonClcik;
                audio.Play();
            }
        }
    }
}
