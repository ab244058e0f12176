/*
 * Spawns expPrefab along the camera ray through the cursor on each left mouse click.
 */
using System;
using UnityEngine;

[Serializable]
public class InitExp : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform expPrefab;

	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The ray direction is unit length, so the copy lands seven world units past the ray's
			// origin.
			UnityEngine.Object.Instantiate(this.expPrefab, ray.origin + ray.direction * 7f, Quaternion.identity);
		}
	}
}
