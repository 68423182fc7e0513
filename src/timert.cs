using UnityEngine;

public class timert : MonoBehaviour {
	
	public  float startTime ;
	public float timeRemaining = 0;
	  public Texture2D saat;
   
   public GUISkin customSkin;
	// Use this for initialization

    public void Start (){
	
	// One second less than a minute, so the first shown value is 0:59.
	startTime = 60 - 1;
		
		
	}
	
    public void Update (){
	
		
	}
	
    public void OnGUI(){
	GUI.skin = customSkin;
	
    // timeSinceLevelLoad restarts from zero on each reload, so the countdown starts over with the
    // level.
    timeRemaining = startTime - Time.timeSinceLevelLoad;
   
   ShowTime();
  
  if (timeRemaining >= 0)
{
    
}
else
{
    // Clamped so the box shows 0:00 instead of a negative time on the last frame.
    timeRemaining = 0;
    
	 
	TimeIsUp();	
	 ShowTime();
	Debug.Log("Time Remaining = " + timeRemaining);
}  
		
}
	

	public void ShowTime(){
	
	int minutes;
    int seconds;
 
    string text;
 
    // Example: 75.8 seconds gives minutes 1 and seconds 15.
    minutes = (int)timeRemaining / 60; //Divide the time remaining by sixty to get the minutes.
    seconds = (int)timeRemaining % 60;//Use the remainder for the seconds.
	
text = minutes.ToString() + ":" + seconds.ToString("D2");
 
GUI.Box(new Rect(10,13,150,60),string.Empty +"\n" +text);
	
	}
	
	public void TimeIsUp(){
	
	Application.LoadLevel(Application.loadedLevel);
	
	}
	
	}
