/*
 * Pushes this object backward along its local Z axis by speed units every frame, not scaled by
 * frame time.
 */
using System;

[Serializable]
public class ParticleMove : UnityEngine.MonoBehaviour
{
	public float speed;

	public ParticleMove()
	{
		this.speed = 0.1f;
	}

	public void Update()
	{
		this.transform.Translate(UnityEngine.Vector3.back * this.speed);
	}
}
