using System;
using UnityEngine;

[Serializable]
public class InitExp : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform expPrefab;

	public void Update()
	{
		bool mouseButtonDown = Input.GetMouseButtonDown(0);
		if (mouseButtonDown)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Ray ray2 = ray;
			// The spawn point is 7 units along the ray's direction from the world origin, not from
			// the camera, so it matches the click only when the camera is at the origin.
			UnityEngine.Object.Instantiate(this.expPrefab, ray2.direction * 7f, Quaternion.identity);
		}
	}
}
