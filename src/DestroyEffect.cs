/*
 * Removes its own GameObject the moment X, Z or C is pressed.
 */
using System;

[Serializable]
public class DestroyEffect : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.X) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Z) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.C))
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
