/*
 * Spins this object at a constant number of degrees per second about each axis.
 */
using System;
using UnityEngine;

[Serializable]
public class Dra_rotateThis : UnityEngine.MonoBehaviour
{
	public float rotationSpeedX;

	public float rotationSpeedY;

	public float rotationSpeedZ;

	public bool local;

	private Vector3 rotationVector;

	public Dra_rotateThis()
	{
		// The default spin is 90 degrees per second about X only.
		this.rotationSpeedX = 90f;
		this.local = true;
		this.rotationVector = new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ);
	}

	public void Update()
	{
		if (this.local)
		{
			// The vector is rebuilt every frame, so speed changes made at runtime take effect at
			// once; scaling by deltaTime makes the speed per second.
			this.transform.Rotate(new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * Time.deltaTime);
		}
		if (!this.local)
		{
			// Space.World turns about the world axes instead of the object's own.
			this.transform.Rotate(new Vector3(this.rotationSpeedX, this.rotationSpeedY, this.rotationSpeedZ) * Time.deltaTime, Space.World);
		}
	}
}
