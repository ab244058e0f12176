/*
 * Spawns thisEffect once, parented to the here object, when the onThisAnim clip starts playing.
 */
using System;
using UnityEngine;

[Serializable]
public class Dra_EffectOnAnim : UnityEngine.MonoBehaviour
{
	public UnityEngine.AnimationClip onThisAnim;

	public UnityEngine.GameObject thisEffect;

	public UnityEngine.GameObject here;

	private string animName;

	private float time;

	private bool played;

	public void Start()
	{
	}

	public void Update()
	{
		this.animName = this.onThisAnim.name;
		if (this.animation.IsPlaying(this.animName) && !this.played)
		{
			// Timing restarts at the spawn, so the effect cannot spawn again for one clip length.
			this.time = 0f;
			this.played = true;
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(this.thisEffect, this.here.transform.position, this.here.transform.rotation);
			gameObject.transform.parent = this.here.transform;
		}
		// For a 2 s clip, played stays true until 2 s have passed; if the clip is still playing
		// then, the effect spawns again.
		if (this.time < this.onThisAnim.length)
		{
			this.time += Time.deltaTime;
		}
		else
		{
			this.played = false;
		}
	}
}
