using UnityEngine;

[System.Serializable]
public class LapTime : MonoBehaviour
{
    float startTimer;
    int Timer;
    int roundedTimer;
    object Current;
    int displaySeconds;
    int displayMinutes;
    object Last;
    int LastMinutes;
    int LastSeconds;
    object Best;
    int BestMinutes;
    int BestSeconds;
    int Lastlap;
    public Font font;
    //------------------------------------------Timer stopwatch script----------------------------
    public void OnTriggerExit(Collider car)
    {
        // The current lap starts when a collider leaves this trigger. Any collider counts, not
        // only the car.
        startTimer = Time.time;
    }

    //------------------------------------------Timer stopwatch **displaying on level2+** -------
    public void OnTriggerEnter(Collider car)
    {
        // The time copied here is the one the last OnGUI pass computed, so the last lap is kept in
        // whole seconds.
        LastMinutes = displayMinutes;
        LastSeconds = displaySeconds;
       // This is the last lap in seconds. For example, 01:25 gives 1*60 + 25 = 85.
       Lastlap = LastMinutes*60 + LastSeconds;

    }
    public void OnGUI()
    {
        //-----------------------------------------Format Timer-------------------------------
        Timer = (int)(Time.time - startTimer); //Use this if you dont want formatted timer 
        // The int cast already truncates, so CeilToInt leaves the value as it is. 84.7 s becomes
        // 84, which shows as 01:24.
        roundedTimer = Mathf.CeilToInt(Timer);                      //Format into playerfriendly time
        displaySeconds = roundedTimer % 60;
        displayMinutes = roundedTimer / 60;
        Current = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);                   //end of format
      
        // All three labels share the group at x 540 and are stacked by their y offsets 0, 20 and
        // 40.
        GUI.BeginGroup(new Rect(540,10,200, 200));                                                   //for second option on level2 gui.labels cant be on men gui 
        GUI.skin.font = font;
        GUI.contentColor = Color.black;
        GUI.Label(new Rect(0, 0, 150, 50), "Current Lap:" + Current);  //Current Lap Time
        GUI.EndGroup();
        

        Last = string.Format("{0:00}:{1:00}", LastMinutes , LastSeconds);
        GUI.BeginGroup(new Rect(540, 10, 200, 200));
        GUI.skin.font = font;
        GUI.contentColor = Color.black;
        GUI.Label(new Rect(0, 20, 150, 50), "Last Lap:" + Last);  //Last lap time
        GUI.EndGroup();


        if (BestMinutes*60 + BestSeconds == 0 || Lastlap < BestMinutes*60 + BestSeconds)
        {
            BestMinutes = LastMinutes;
            BestSeconds = LastSeconds;
           
        }
        //------------------------------------ Best lap Time ----------------------
        Best = string.Format("{0:00}:{1:00}", BestMinutes, BestSeconds);
        GUI.BeginGroup(new Rect(540, 10, 200, 200));
        GUI.skin.font = font;
        GUI.contentColor = Color.black;
        GUI.Label(new Rect(0, 40, 150, 50), "Best Lap:" + Best);  //Best lap time
        GUI.EndGroup();

    }
}
