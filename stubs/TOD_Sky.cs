// Plain stand-in for the sky component TOD_Sky, which this project uses and does not hold: its
// cycle's time of day and date and its moon's phase as data, with no rendering.
using UnityEngine;
using static System.FormattableString;

public class TOD_Sky : MonoBehaviour {

	public SkyCycle Cycle = new SkyCycle();
	public SkyMoon Moon = new SkyMoon();

	public override string ToString(){
		return Invariant($"sky time {Cycle.TimeOfDay:F2} date {Cycle.JulianDate:F0} moon {Moon.Phase:F2}");
	}
}

public class SkyCycle {
	public float TimeOfDay;
	public float JulianDate;
}

public class SkyMoon {
	public float Phase;
}
