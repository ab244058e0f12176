/*
 * Advances a TOD_Sky clock each frame and switches scene lighting between a night set and a day
 * set. The mode string set through SetMyTime picks how the hour is set: "fast" advances it by
 * frame time, "real" follows the system clock, and "day", "night" and "dawn" pin fixed hours; any
 * other value leaves it unchanged. After the hour is set, objects found by tag are switched for
 * night or day. Start must run before Update, since it fetches the sky component.
 */
using UnityEngine;

public class TOD_Time : MonoBehaviour {

	private TOD_Sky sky;
	
	public string MyTime = "fast";
	public bool MyRain;
	
	public float DayLengthInMinutes = 30f;
	public bool ProgressTime = true;
	public bool ProgressDate = true;
	public bool ProgressMoonPhase = true;
	
	public string MyTimeTemp = "fast";
	
	public void SetMyTime(string tim){
		MyTime = tim;
	}	
	public void SetMyRain(bool rn){
		MyRain = rn;
	}	
	// Use this for initialization
	protected void Start (){
		sky = GetComponent<TOD_Sky>();
	}
	
	  protected void Update ()
    {
        float dayLength = DayLengthInMinutes * 60.0f;
        // With DayLengthInMinutes at 30, dayLength is 1800 seconds and one game hour lasts 75 real
        // seconds, so timeIncrease is deltaTime / 75 hours.
        float realToGameTimeFactor = dayLength / 24.0f;
        float timeIncrease = Time.deltaTime / realToGameTimeFactor;

        // We also progress the moon phases
        float moonPhaseProgress = Time.deltaTime / (30.0f * dayLength) * 2.0f;

        if (MyTime.Equals("fast") && ProgressTime)
        {
            sky.Cycle.TimeOfDay += timeIncrease;

            // Phase is kept within -1..1, and one full 2-unit cycle takes 30 game days.
            if (ProgressMoonPhase)
            {
                sky.Moon.Phase += moonPhaseProgress;

                if (sky.Moon.Phase < -1.0f)
                {
                    sky.Moon.Phase += 2.0f;
                }
                else if (sky.Moon.Phase > 1.0f)
                {
                    sky.Moon.Phase -= 2.0f;
                }
            }

            if (sky.Cycle.TimeOfDay >= 24.0f)
            {
                // Resetting to 0 instead of subtracting 24 drops whatever amount the hour went
                // past 24.
                sky.Cycle.TimeOfDay = 0.0f;

                // Progress the date
                if (ProgressDate)
                {
                    // The Julian date counts 1 to 365 and goes from 365 back to 1.
                    sky.Cycle.JulianDate = (sky.Cycle.JulianDate < 365.0f) ? sky.Cycle.JulianDate + 1.0f : 1.0f;
                }
            }
        }
		
		
		if (MyTime.Equals("real")){
			System.DateTime ido = System.DateTime.Now;

			sky.Cycle.TimeOfDay = (float)ido.Hour + (ido.Minute / 60.0f);
		}
		if (MyTime.Equals("day")){
			sky.Cycle.TimeOfDay = 12.0f;
		}
		if (MyTime.Equals("night")){
			// 24 passes the ">= 19" test below, so this mode lights the scene as night.
			sky.Cycle.TimeOfDay = 24.0f;
		}
		if (MyTime.Equals("dawn")){
			sky.Cycle.TimeOfDay = 7.0f;
		}
		
		
			// Night covers hours 19 through 24 and 0 through 7 inclusive, so "dawn" at 7 still
			// gets the night lighting.
			if (sky.Cycle.TimeOfDay >= 19.0f || sky.Cycle.TimeOfDay <= 7f) {
				
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightTag"))
			{
			 obj.GetComponent<EnLight>().SetLight(true);
			}
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("MoonTag"))
			{
			  obj.renderer.enabled = true;
			}
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("SunTag"))
			{
				 obj.GetComponent<EnLight>().SetLight(false);
			}
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightConeTag"))
			{
			  obj.renderer.enabled = false;
			}
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightAmbientTag"))
			{
			  obj.GetComponent<Light>().intensity = 0.6f;
			}
			
		} else {
			
		
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightTag"))
			{
			 obj.GetComponent<EnLight>().SetLight(false);
			}
			
		
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("MoonTag"))
			{
				obj.renderer.enabled = false;
			}
			
			
			// When it rains, sun-tagged lights stay off by day as well as at night.
			if (MyRain.Equals(true)){
				foreach(GameObject obj in GameObject.FindGameObjectsWithTag("SunTag"))
				{
				 obj.GetComponent<EnLight>().SetLight(false);
				}
			} else {
			
				foreach(GameObject obj in GameObject.FindGameObjectsWithTag("SunTag"))
				{
				 obj.GetComponent<EnLight>().SetLight(true);
				}
			
			}
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightConeTag"))
			{
			  obj.renderer.enabled = true;
			}
			
			
			foreach(GameObject obj in GameObject.FindGameObjectsWithTag("LightAmbientTag"))
			{
			  // Ambient lights run at full intensity by day against 0.6 at night.
			  obj.GetComponent<Light>().intensity = 1f;
			}
		
		}	  
		
		
		
	}
	
}
