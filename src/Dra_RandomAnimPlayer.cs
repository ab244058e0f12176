/*
 * Plays a randomly chosen clip from anims and picks another once it has run longer than its
 * length.
 */
using System;
using UnityEngine;

[Serializable]
public class Dra_RandomAnimPlayer : UnityEngine.MonoBehaviour
{
	public UnityEngine.AnimationClip[] anims;

	private float rnd;

	private string animName;

	private float time;

	public void Start()
	{
		// The integer overload of Random.Range excludes its upper bound, so this yields an index
		// from 0 to Length - 1.
		this.rnd = Mathf.Round((float)UnityEngine.Random.Range(0, this.anims.Length));
	}

	public void Update()
	{
		this.animName = this.anims[(int)this.rnd].name;
		this.time += Time.deltaTime;
		if (!this.animation.IsPlaying(this.animName))
		{
			this.time = 0f;
			this.animation.Play(this.animName);
		}
		// A new pick may repeat the same clip.
		if (this.time > this.anims[(int)this.rnd].length)
		{
			this.rnd = Mathf.Round((float)UnityEngine.Random.Range(0, this.anims.Length));
		}
	}
}
