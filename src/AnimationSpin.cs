/*
 * Calls Play on this object's Animation component every frame.
 */
using System;

[Serializable]
public class AnimationSpin : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		this.animation.Play();
	}
}
