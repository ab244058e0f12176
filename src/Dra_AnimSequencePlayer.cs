/*
 * Plays the clips in anims one after another and loops back to the first.
 */
using System;
using UnityEngine;

[Serializable]
public class Dra_AnimSequencePlayer : UnityEngine.MonoBehaviour
{
	public UnityEngine.AnimationClip[] anims;

	private float next;

	private string animName;

	private float time;

	public void Start()
	{
		this.next = 0f;
	}

	public void Update()
	{
		this.animName = this.anims[(int)this.next].name;
		this.time += Time.deltaTime;
		// A clip that has stopped is restarted and its elapsed time reset.
		if (!this.animation.IsPlaying(this.animName))
		{
			this.time = 0f;
			this.animation.Play(this.animName);
		}
		if (this.time > this.anims[(int)this.next].length)
		{
			this.next += 1f;
			// With 3 clips, next goes 0, 1, 2, then 3 equals Length and wraps to 0.
			if (this.anims.Length == this.next)
			{
				this.next = 0f;
			}
		}
	}
}
