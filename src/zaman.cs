/*
 * Runs a timed parking round on a vehicle. Each frame it checks whether all four wheels rest on
 * ground tagged "Park"; if so, it sets the static isFinished flag and freezes time. OnGUI counts
 * down from 120 seconds since level load and shows the time left, bus jumps and stars. It reloads
 * the level once the count goes below zero and writes the combined score into static fields.
 */
using UnityEngine;

[System.Serializable]
public class zaman : MonoBehaviour
{

	public float startTime;

	
	[System.NonSerialized]
	public static  int Puan;

	public GUISkin skin1;

	public float Sure;

	[System.NonSerialized]
	public static  int GenelToplam;

	[System.NonSerialized]
	public static  int SonToplam;

	public GUIText TimeString;

	public GUIText BusJumpSayac;

	public int PuanYazildi;

	public GUISkin skin2;

	[System.NonSerialized]
	public static  int BusSayac;

	[System.NonSerialized]
	public static  int Star;

	[System.NonSerialized]
	public static  int YildizToplam;

	[System.NonSerialized]
	public static  int Total;

	[System.NonSerialized]
	public static  int Score;

	public WheelCollider wheelFL;

	public WheelCollider wheelFR;

	public WheelCollider wheelRL;

	public WheelCollider wheelRR;

	public bool isFinished1;

	public bool isFinished2;

	public bool isFinished3;

	public bool isFinished4;

	[System.NonSerialized]
	public static  bool isFinished;

	public WheelHit hit1;

	public WheelHit hit2;

	public WheelHit hit3;

	public WheelHit hit4;

	public virtual void  Start ()
	{
		TimeString.enabled = true;
		
		startTime = 120f;
		// Time.timeScale persists across level loads, so a round that ended frozen would otherwise
		// start frozen.
		Time.timeScale = 1f;
		// Stars and bus jumps are static: a new round clears what the last one left, however it ended.
		Star = 0;
		BusSayac = 0;
	}

	
	public virtual void  Update ()
	{
		// Each wheel must report a ground hit before its tag is read, since hit.collider is only
		// set on contact; any airborne wheel skips the check.
		if ( wheelRR.GetGroundHit ( out hit1 ) && wheelFL.GetGroundHit ( out hit2 ) && wheelFR.GetGroundHit ( out hit3 ) && wheelRL.GetGroundHit ( out hit4 ) )
		{
			if ( hit1.collider.gameObject.tag == "Park" && hit2.collider.gameObject.tag == "Park" && hit3.collider.gameObject.tag == "Park" && hit4.collider.gameObject.tag == "Park" )
			{	
				Wait ( );
			}
		}
	}

	
	public virtual void  Wait ()
	{
		isFinished = true;
		// timeSinceLevelLoad stops advancing at zero timeScale, so the countdown and score freeze
		// too.
		Time.timeScale = 0;
	}

	
	public virtual void  OnGUI ()
	{
		GUI.skin = skin1;
		
		// The cast truncates toward zero: 120 - 45.7 gives 74, and 120 - 120.6 gives 0, so time
		// runs out only after about 121 seconds.
		Puan = (int)(startTime - Time.timeSinceLevelLoad) ;
		TimeString.text = Puan.ToString() ;
		
		BusJumpSayac.text = BusSayac.ToString() ;

		GUI.Label ( new Rect ( Screen.width / 30 , Screen.height / 30 , Screen.width - Screen.width / 6 , Screen.height / 3 ) , string.Empty + Puan ) ;
		
		GUI.Label ( new Rect ( Screen.width / 30 , Screen.height / 7 , Screen.width - Screen.width / 6 , Screen.height / 3 ) , string.Empty + BusSayac ) ;
		
		GUI.Label ( new Rect ( Screen.width / 30 , Screen.height / 4 , Screen.width - Screen.width / 6 , Screen.height / 3 ) , string.Empty + Star ) ;
		
		if ( Puan < 0 )
		{
			Puan = 0;
			TimeIsUp ( );
		}
		
		// Three stars with 74 seconds left give 300 + 1110 = 1410.
		YildizToplam = Star * 100 ;
		Score = Puan * 15 ;
		
		Total = YildizToplam + Score ;
		SonToplam = Total ;
	}

	
	public virtual void  TimeIsUp ()
	{
		Application.LoadLevel ( Application.loadedLevel ) ;
	}
}
