/*
 * Steps an Animator's integer parameter "animer" on the target model up or down by one, so the
 * Animator's transitions select the next or previous clip. Both methods read the current value
 * first, which means a value changed elsewhere is respected.
 */
using System;

[Serializable]
public class AnimationManager : UnityEngine.MonoBehaviour
{
	public UnityEngine.AnimationClip[] animationsList;

	public int currentAnim;

	public int nextAnim;

	public UnityEngine.GameObject targetModel;

	public void Start()
	{
	}

	public void NextAnim()
	{
		// No range check is made here; SwitchAnim hides its buttons at 0 and 15 to bound the
		// value.
		this.currentAnim = ((UnityEngine.Animator)this.targetModel.GetComponent(typeof(UnityEngine.Animator))).GetInteger("animer");
		this.nextAnim = this.currentAnim + 1;
		((UnityEngine.Animator)this.targetModel.GetComponent(typeof(UnityEngine.Animator))).SetInteger("animer", this.nextAnim);
	}

	public void PrevAnim()
	{
		this.currentAnim = ((UnityEngine.Animator)this.targetModel.GetComponent(typeof(UnityEngine.Animator))).GetInteger("animer");
		this.nextAnim = this.currentAnim - 1;
		((UnityEngine.Animator)this.targetModel.GetComponent(typeof(UnityEngine.Animator))).SetInteger("animer", this.nextAnim);
	}
}
