using UnityEngine;

public class EnLight : MonoBehaviour {

	// Switches the Light on this object on or off.
	public void SetLight(bool on){
		GetComponent<Light>().enabled = on;
	}
}
